/*
 * Names the DataEntry_EditModuleData item by inserting the current module's Code attribute, looked
 * up through the meta module provider, into the localized edit_xxx_data_menuitem text.
 */
using Meldemex.Core.Localization;
using Ixrorio.Metadata.MetaModules;

namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public class
        AllModulesDataEntryEditModuleDataMenuNameStrategy : IMenuNameStrategy
    {
        private readonly ILocalizedStrings _localizedStrings;
        private readonly IMetaModuleProvider _metaModuleProvider;

        public AllModulesDataEntryEditModuleDataMenuNameStrategy(ILocalizedStrings localizedStrings,
            IMetaModuleProvider metaModuleProvider)
        {
            _localizedStrings = localizedStrings;
            _metaModuleProvider = metaModuleProvider;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.DataEntry_EditModuleData;
        }

        public string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize, bool isUserEnteredName)
        {
            // The module is taken from parentContext.ModuleCode, so the parent context has to be
            // scoped to a module for this name to refer to one.
            return _localizedStrings.GetWithArgsAsLiterals("edit_xxx_data_menuitem",
                _metaModuleProvider.GetModuleAttribute(parentContext.ModuleCode, x => x.Code));
        }
    }
}
