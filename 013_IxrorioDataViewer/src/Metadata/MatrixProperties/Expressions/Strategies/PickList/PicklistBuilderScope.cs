/*
 * Builder scope that forwards parent-value lookups to the injected IParentValueProvider.
 * PickListExpressions creates it lazily, wired to a matrix-scope provider, when it filters a
 * dynamic pick list.
 */
namespace Ixrorio.DataViewer.Metadata.MatrixProperties.Expressions.Strategies.PickList
{
    using Meldemex.Core.Container;
    using Ixrorio.Core.PickLists;
    using Ixrorio.Core.Primitives;

    public class PicklistBuilderScope : IPicklistBuilderScope
    {
        private readonly IParentValueProvider _parentValueProvider;

        public PicklistBuilderScope(IParentValueProvider parentValueProvider)
        {
            _parentValueProvider = parentValueProvider;
        }

        public string GetParentValue(MetaPropertyKey key)
        {
            return _parentValueProvider.GetPickListParentValue(key);
        }
    }
}
