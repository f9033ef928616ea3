/*
 * Reports a facility code as a sub-facility when its token exactly equals "MP", "IA" or "NG".
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Domain
{
    public static class DataViewerFacility
    {
        public static bool IsSubFacility(FacilityCode facilityCode)
        {
            var code = facilityCode.Token;
            return code == "MP" || code == "IA" || code == "NG";
        }
    }
}
