using Meldemex.Core.Container;
using Ixrorio.Metadata;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties
{
    /// <summary>  
    /// The change log may reference a database identifier that refers to another property model for display.
    /// This is the cache to help lookup that value.
    /// </summary>
    public interface IChangeLogObjectResolutionCache
    {
        /// <summary>
        /// Returns the display value for the referenced object in the row's scope.
        /// </summary>
        object Resolve(IPropertyModel key, IGridRowExpressionScope scope);
    }
}
