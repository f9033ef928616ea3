/*
 * Resolves a change-log column's display value through the IChangeLogObjectResolutionCache held in
 * the grid row scope.
 */
namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    using Meldemex.Core.Container;
    using Ixrorio.Metadata;

    public static class ChangeLogDisplayValueFormatter
    {
        public static object GetDisplayValue(IPropertyModel key, IGridRowExpressionScope scope)
        {
            return ((IExpressionScope)scope).Get<IChangeLogObjectResolutionCache>().Resolve(key, scope);
        }
    }
}
