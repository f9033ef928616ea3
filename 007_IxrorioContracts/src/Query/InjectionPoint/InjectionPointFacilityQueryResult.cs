/*
 * Returns the injection point facility data found for a query. The array is set through the
 * constructor and can still be replaced through the public setter.
 */
using Ixrorio.Contracts.Domain.InjectionPoint;

namespace Ixrorio.Contracts.Query.InjectionPoint
{
    public class InjectionPointFacilityQueryResult
    {
        public InjectionPointFacilityData[] InjectionPointFacilities { get; set; }
        public InjectionPointFacilityQueryResult(InjectionPointFacilityData[] injectionPointFacilities)
        {
            InjectionPointFacilities = injectionPointFacilities;
        }
    }
}
