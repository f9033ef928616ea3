/*
 * Answer to the carry forward query: one flag, true when facility inspection date carry forward is
 * on, set only by the constructor.
 */
namespace Ixrorio.Contracts.Query.SystemOptions.Results
{
    public class FacilityInspectionDateCarryForwardOptionResult
    {
        public bool FacilityInspectionDateCarryForwardEnabled { get; private set; }

        public FacilityInspectionDateCarryForwardOptionResult(bool facilityInspectionDateCarryForwardEnabled)
        {
            FacilityInspectionDateCarryForwardEnabled = facilityInspectionDateCarryForwardEnabled;
        }
    }
}
