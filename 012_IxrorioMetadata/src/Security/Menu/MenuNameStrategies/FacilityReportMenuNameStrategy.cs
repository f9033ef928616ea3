/*
 * Names the Reports_Facility item by formatting the localized xxx_reports text with
 * nameToLocalize.
 */
using Meldemex.Core.Localization;

namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public class FacilityReportMenuNameStrategy : IMenuNameStrategy
    {
        private readonly ILocalizedStrings _localizedStrings;

        public FacilityReportMenuNameStrategy(ILocalizedStrings localizedStrings)
        {
            _localizedStrings = localizedStrings;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.Reports_Facility;
        }

        public string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize, bool isUserEnteredName)
        {
            // The inserted text comes from the caller, not from the context, so the caller decides
            // what the facility part of the name shows.
            return _localizedStrings.GetWithArgsAsLiterals("xxx_reports", nameToLocalize);
        }
    }
}
