using System.Collections.Generic;
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Ixrorio.Metadata.Security.Menu.MenuNameStrategies;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    /// <summary>
    /// Fallback for every level no other strategy handles, and the strategy the conditional ones
    /// hand on to once they accept a level: one node in the parent's context (module, facility,
    /// output and instance), named by the first name strategy that handles the level.
    /// </summary>
    public class MenuDefaultStrategy : IMenuNodesStrategy, IMenuDefaultStrategy, IDefaultStrategy
    {
        private readonly IStrategyChooser<IMenuNameStrategy> _menuNameStrategy;

        public MenuDefaultStrategy(IStrategyChooser<IMenuNameStrategy> menuNameStrategy)
        {
            _menuNameStrategy = menuNameStrategy;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return true;
        }

        public IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode hierarchyNode, IMenuModelCreateContext context, IMenuNode parentMenuNode = null)
        {
            var menuNodeId = new MenuNodeId(hierarchyNode.MenuNodeLevel, context.ModuleCode, context.FacilitySpecificOutputId,
                context.FacilitySpecificOutputInstanceId, context.FacilityCode);
            var name = _menuNameStrategy.Choose(x => x.CanHandle(hierarchyNode.MenuNodeLevel)).Create(hierarchyNode, context, hierarchyNode.Name, false);
            return new MenuModelConfigCreateResult(new MenuNode(menuNodeId, name), context).WrapInEnumerable();
        }
    }
}
