/*
 * Ties a mapping id to an optional facility pipeline id and the text fields that identify the
 * facility, its sub-facility, row and pipe, and mile post.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    public class BullhornFacilityMap
    {
        public Guid Id { get; set; }

        public Guid? Facility_PipelineId { get; set; }

        public string FacilityIdentifier { get; set; }

        public string SubFacilityName { get; set; }

        public string RowAndPipe { get; set; }

        public string MilePost { get; set; }
    }
}
