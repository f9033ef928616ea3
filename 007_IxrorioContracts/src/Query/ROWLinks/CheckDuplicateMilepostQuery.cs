/*
 * Asks whether a milepost already exists on a pipeline. It gives the pipeline id, a facility
 * identifier, and the point as a long number plus an alpha part. Only the constructor can set the
 * point and its alpha part, while the pipeline id and identifier stay writable.
 */
using System;

namespace Ixrorio.Contracts.Query.ROWLinks
{
    public class CheckDuplicateMilepostQuery
    {
        public Guid PipelineId { get; set; }
        public string FacilityIdentifier { get; set; }
        public long FacilityPipelinePoint { get; private set; }
        public string FacilityPipelinePointAlpha { get; private set; }

        public CheckDuplicateMilepostQuery(Guid pipelineId, string facilityIdentifier, long facilityPipelinePoint, string facilityPipelinePointAlpha)
        {
            PipelineId = pipelineId;
            FacilityIdentifier = facilityIdentifier;
            FacilityPipelinePoint = facilityPipelinePoint;
            FacilityPipelinePointAlpha = facilityPipelinePointAlpha;
        }
    }
}
