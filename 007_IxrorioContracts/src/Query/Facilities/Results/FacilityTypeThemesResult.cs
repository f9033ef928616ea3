/*
 * Holds the facility-type themes returned to a caller.
 */
using Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme;

namespace Ixrorio.Contracts.Query.Facilities.Results
{
    public class FacilityTypeThemesResult
    {
        public FacilityTypeThemeInfoForQuery[] FacilityTypeThemes { get; set; }
    }
}
