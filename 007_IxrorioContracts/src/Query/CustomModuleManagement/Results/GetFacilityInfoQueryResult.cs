/*
 * Result that holds FacilityTypeData additions. The constructor stores the given array reference
 * as it is, and the private setter stops outside code from replacing it.
 */
using Ixrorio.Contracts.Query.PropertySources.Results;

namespace Ixrorio.Contracts.Query.CustomModuleManagement.Results
{
    public class GetFacilityInfoQueryResult
    {
        public GetFacilityInfoQueryResult(FacilityTypeData[] facilityTypeAdditions)
        {
            FacilityTypeAdditions = facilityTypeAdditions;
        }

        public FacilityTypeData[] FacilityTypeAdditions { get; private set; }
    }
}
