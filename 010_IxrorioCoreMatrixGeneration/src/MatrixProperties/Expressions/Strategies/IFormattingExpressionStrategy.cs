using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies
{
    /// <summary>
    /// Given a PropertyKey general all MApping for this property in a string to use for the DataGrid general FormattingExpression field. 
    /// </summary>
    public interface IFormattingExpressionStrategy
    {
        /// <summary>
        /// Returns whether this strategy can format the given key.
        /// </summary>
        bool CanHandle(MetaPropertyKey propertyKey);

        /// <summary>
        /// Called for keys where CanHandle returned true.
        /// </summary>
        string GetFormattingExpression(IPropertyModel propertyModel, IGridRowExpressionScope scope);
    }
}
