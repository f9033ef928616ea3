/*
 * Result listing snap-to facilities as immutable combos; the array is null until assigned.
 */
using Ixrorio.Contracts.Query.StationarySurveyMaintenance.Primatives;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Results
{
    public class GetSnapToFacilityQueryResult
    {
        public SnapToPointAlphaCombo[] Facilities { get; set; }
    }
}
