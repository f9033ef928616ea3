/*
 * Names the Reports_ROW_Fso and Reports_ROW_Fso_Fsoi items. A name the user typed is returned as
 * is; any other name is treated as a localization key and formatted with the selected ROW.
 */
using Meldemex.Core.Localization;
using Ixrorio.Metadata.SystemOptions;

namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public class RowFsoFsoiReportMenuNameStrategy : IMenuNameStrategy
    {
        private readonly IGeneralHelperOptions _generalHelperOptions;
        private readonly ILocalizedStrings _localizedStrings;

        public RowFsoFsoiReportMenuNameStrategy(IGeneralHelperOptions generalHelperOptions, ILocalizedStrings localizedStrings)
        {
            _generalHelperOptions = generalHelperOptions;
            _localizedStrings = localizedStrings;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.Reports_ROW_Fso ||
                   menuNodeLevel == MenuNodeLevel.Reports_ROW_Fso_Fsoi;
        }

        public string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize, bool isUserEnteredName)
        {
            // When no ROW is selected, the literal "ROW" is the argument. A user-entered name
            // skips localization, so it is never looked up as a key.
            return !isUserEnteredName
                ? _localizedStrings.GetWithArgsAsLiterals(nameToLocalize,
                    _generalHelperOptions.SelectedROW ?? "ROW")
                : nameToLocalize;
        }
    }
}
