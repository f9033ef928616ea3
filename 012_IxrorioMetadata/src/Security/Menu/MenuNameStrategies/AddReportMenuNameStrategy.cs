/*
 * Names every level whose enum name ends in _FsoiAddCustom with the fixed localized add_report
 * text, ignoring the node, the context and the supplied name.
 */
using Meldemex.Core.Localization;

namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public class AddReportMenuNameStrategy : IMenuNameStrategy
    {
        private readonly ILocalizedStrings _localizedStrings;

        public AddReportMenuNameStrategy(ILocalizedStrings localizedStrings)
        {
            _localizedStrings = localizedStrings;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            // Because this is a suffix test, any prefix before _FsoiAddCustom matches.
            return (menuNodeLevel.ToString()).EndsWith("_FsoiAddCustom");
        }

        public string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize, bool isUserEnteredName)
        {
            return _localizedStrings["add_report"];
        }
    }
}
