/*
 * Builds the nodes for levels ending in _ShowChangeHistory, but only for grid outputs that are not
 * mini grids. The construction itself is delegated to the default menu strategy.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Metadata.MetaFacilities;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    public class BuildChangeHistoryMenuNodeStrategy : IMenuNodesStrategy
    {
        private readonly IMenuDefaultStrategy _menuDefaultStrategy;
        private readonly IMetaFacilityProvider _metaFacilityProvider;

        public BuildChangeHistoryMenuNodeStrategy(IMenuDefaultStrategy menuDefaultStrategy, IMetaFacilityProvider metaFacilityProvider)
        {
            _menuDefaultStrategy = menuDefaultStrategy;
            _metaFacilityProvider = metaFacilityProvider;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return (menuNodeLevel.ToString()).EndsWith("_ShowChangeHistory");
        }

        public IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, IMenuNode parentMenuNode = null)
        {
            // Only the first specification is checked. An empty list makes First() throw, so the
            // parent context must carry at least one specification.
            var menu = parentContext.MenuModelSpecifications.First();
            // A non-grid theme or a mini grid class type yields no nodes rather than an error.
            if (!menu.ThemeOutputs.IsGrid() || menu.OutputClassType.IsMiniGridType()) return Enumerable.Empty<MenuModelConfigCreateResult>();
            return _menuDefaultStrategy.Create(node, parentContext, parentMenuNode);
        }
    }
}
