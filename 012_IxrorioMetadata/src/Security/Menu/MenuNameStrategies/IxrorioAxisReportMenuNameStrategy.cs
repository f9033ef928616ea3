/*
 * Names the Reports_IxrorioAxis item with the localized xxx_reports text, filled with the
 * localized ixrorio_acronym.
 */
using Meldemex.Core.Localization;

namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public class IxrorioAxisReportMenuNameStrategy : IMenuNameStrategy
    {
        private readonly ILocalizedStrings _localizedStrings;

        public IxrorioAxisReportMenuNameStrategy(ILocalizedStrings localizedStrings)
        {
            _localizedStrings = localizedStrings;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.Reports_IxrorioAxis;
        }

        public string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize, bool isUserEnteredName)
        {
            // Two lookups happen here: the inner one supplies the argument and the outer one
            // supplies the pattern, so both parts come from the localized strings.
            return _localizedStrings.GetWithArgsAsLiterals("xxx_reports", _localizedStrings["ixrorio_acronym"]);
        }
    }
}
