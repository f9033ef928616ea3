/*
 * Names the Reports_ROW item with the localized xxx_reports text, filled with the ROW selected in
 * the general helper options.
 */
using Meldemex.Core.Localization;
using Ixrorio.Metadata.SystemOptions;

namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public class RowReportMenuNameStrategy : IMenuNameStrategy
    {
        private readonly ILocalizedStrings _localizedStrings;
        private readonly IGeneralHelperOptions _generalHelperOptions;

        public RowReportMenuNameStrategy(ILocalizedStrings localizedStrings, IGeneralHelperOptions generalHelperOptions)
        {
            _localizedStrings = localizedStrings;
            _generalHelperOptions = generalHelperOptions;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.Reports_ROW;
        }

        public string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize, bool isUserEnteredName)
        {
            // A null selection falls back to the literal "ROW", so the item always gets a
            // formatted name; for example, with no selection the result is xxx_reports formatted
            // with ROW.
            return _localizedStrings.GetWithArgsAsLiterals("xxx_reports", _generalHelperOptions.SelectedROW ?? "ROW");
        }
    }
}
