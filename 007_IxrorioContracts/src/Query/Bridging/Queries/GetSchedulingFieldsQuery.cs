/*
 * Requests the scheduling fields for an array of facility codes and one output class type.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetSchedulingFieldsQuery
    {
        public FacilityCode[] FacilityCodes { get; set; }

        public OutputClassType OutputClassType { get; set; }
    }
}
