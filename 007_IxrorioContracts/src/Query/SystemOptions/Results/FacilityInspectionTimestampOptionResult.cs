/*
 * Answer holding one flag for the facility inspection timestamp option; the constructor is the
 * only place that sets it.
 */
namespace Ixrorio.Contracts.Query.SystemOptions.Results
{
    public class FacilityInspectionTimestampOptionResult
    {
        public bool FacilityInspectionTimestampEnabled { get; private set; }

        public FacilityInspectionTimestampOptionResult(bool facilityInspectionTimestampEnabled)
        {
            FacilityInspectionTimestampEnabled = facilityInspectionTimestampEnabled;
        }
    }
}
