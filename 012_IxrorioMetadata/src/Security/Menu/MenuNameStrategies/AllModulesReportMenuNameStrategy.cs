/*
 * Names the Reports_Module item by formatting the localized xxx_reports text with the parent
 * context's module code.
 */
using Meldemex.Core.Localization;

namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public class AllModulesReportMenuNameStrategy : IMenuNameStrategy
    {
        private readonly ILocalizedStrings _localizedStrings;

        public AllModulesReportMenuNameStrategy(ILocalizedStrings localizedStrings)
        {
            _localizedStrings = localizedStrings;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.Reports_Module;
        }

        public string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize, bool isUserEnteredName)
        {
            // The ModuleCode object itself is the argument. The DataEntry_EditModuleData strategy
            // instead looks up the module's Code attribute.
            return _localizedStrings.GetWithArgsAsLiterals("xxx_reports", parentContext.ModuleCode);
        }
    }
}
