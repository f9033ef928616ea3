using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    /// <summary>
    /// Reads parent values for dependent picklists.
    /// </summary>
    public interface IParentValueProvider
    {
        /// <summary>
        /// Get current row value of pick list parent. 
        /// </summary>
        /// <param name="parent">The property key of a parent value.</param>
        /// <returns>The value of the parent property.</returns>
        string GetPickListParentValue(MetaPropertyKey parent);
    }
}
