/*
 * Names both the Modules_Installed and Modules_Custom items with the localized module_menu_item
 * text, filled with the module's Name attribute and its code. The interface overload forwards to a
 * public overload that takes a ModuleCode directly. This lets callers through
 * IInstalledModulesMenuNameStrategy name a module without a node or context.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Localization;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Metadata.MetaModules;

namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public class InstalledModulesMenuNameStrategy
        :IMenuNameStrategy
            , IInstalledModulesMenuNameStrategy
        {
        private readonly ILocalizedStrings _localizedStrings;
        private readonly IFactory<IMetaModuleProvider> _metaModuleProvider;

        public InstalledModulesMenuNameStrategy(ILocalizedStrings localizedStrings,
            IFactory<IMetaModuleProvider> metaModuleProvider)
        {
            _localizedStrings = localizedStrings;
            _metaModuleProvider = metaModuleProvider;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.Modules_Installed
                   || menuNodeLevel == MenuNodeLevel.Modules_Custom;
        }

        public string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize, bool isUserEnteredName)
        {
            return Create(parentContext.ModuleCode);
        }

        public string Create(ModuleCode moduleCode)
        {
            // A new meta module provider is created from the factory on every call. A null module
            // code ends in an exception here, at the latest when moduleCode.Code is read.
            return _localizedStrings.GetWithArgsAsLiterals("module_menu_item",
                _metaModuleProvider.Create().GetModuleAttribute(moduleCode, y => y.Name), moduleCode.Code);
        }
    }
}
