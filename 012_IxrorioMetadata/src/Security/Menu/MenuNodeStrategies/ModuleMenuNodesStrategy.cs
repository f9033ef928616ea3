using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Metadata.MetaModules;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    /// <summary>
    /// The levels that stand for a module: one node per module, each in a context scoped to its
    /// module, which the module's name strategies and the nodes below it read. Installed and
    /// custom modules are listed apart under Modules; data entry and reports list every module.
    /// </summary>
    public class ModuleMenuNodesStrategy : IMenuNodesStrategy
    {
        private readonly IMenuDefaultStrategy _menuDefaultStrategy;
        private readonly IMetaModuleProvider _metaModuleProvider;

        public ModuleMenuNodesStrategy(IMenuDefaultStrategy menuDefaultStrategy, IMetaModuleProvider metaModuleProvider)
        {
            _menuDefaultStrategy = menuDefaultStrategy;
            _metaModuleProvider = metaModuleProvider;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.Modules_Installed
                   || menuNodeLevel == MenuNodeLevel.Modules_Custom
                   || menuNodeLevel == MenuNodeLevel.DataEntry_EditModuleData
                   || menuNodeLevel == MenuNodeLevel.Reports_Module;
        }

        public IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, IMenuNode parentMenuNode = null)
        {
            return GetModuleCodes(node.MenuNodeLevel)
                .SelectMany(x => _menuDefaultStrategy.Create(node, new MenuModelCreateContext(x), parentMenuNode))
                .ToArray();
        }

        private IEnumerable<ModuleCode> GetModuleCodes(MenuNodeLevel menuNodeLevel)
        {
            switch (menuNodeLevel)
            {
                case MenuNodeLevel.Modules_Installed:
                    return _metaModuleProvider.GetInstalledModuleCodes();
                case MenuNodeLevel.Modules_Custom:
                    return _metaModuleProvider.GetModuleCodes().Where(_metaModuleProvider.IsUserDefined);
                default:
                    return _metaModuleProvider.GetModuleCodes();
            }
        }
    }
}
