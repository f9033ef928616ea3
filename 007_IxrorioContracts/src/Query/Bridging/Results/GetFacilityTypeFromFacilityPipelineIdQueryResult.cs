/*
 * Maps each facility pipeline id to its facility type string, with one entry per id.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class GetFacilityTypeFromFacilityPipelineIdQueryResult
    {
        public IDictionary<Guid, string> FacilityTypesByFacilityPipeline { get; set; }
    }
}
