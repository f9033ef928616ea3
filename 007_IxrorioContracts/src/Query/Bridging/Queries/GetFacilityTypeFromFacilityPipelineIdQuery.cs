/*
 * Requests facility types for a batch of facility pipeline ids.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetFacilityTypeFromFacilityPipelineIdQuery
    {
        public Guid[] FacilityPipelineIds { get; set; }
    }
}
