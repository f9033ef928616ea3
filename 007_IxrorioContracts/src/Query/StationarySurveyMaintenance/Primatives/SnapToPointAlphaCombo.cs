/*
 * Immutable record of a facility to snap to: its id, an optional point and series id, an alpha
 * string, pipeline id, name and location format code, all readonly fields.
 */
using System;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Primatives
{
    public class SnapToPointAlphaCombo
    {
        public readonly string Alpha;

        public readonly Guid FacilityId;

        public readonly long? Point;

        public readonly Guid? SeriesId;

        public readonly string FacilityName;
        public readonly string FacilityLocationFormat;
        public readonly Guid PipelineId;

        /// <summary>
        /// Constructor order (facilityId, point, alpha, seriesId, pipelineId, name, format) differs
        /// from field declaration order, so positional callers must follow the signature.
        /// </summary>
        public SnapToPointAlphaCombo(Guid facilityId, long? point, string alpha, Guid? seriesId, Guid pipelineId, string facilityName, string facilityLocationFormat)
        {
            Point = point;
            Alpha = alpha;
            FacilityId = facilityId;
            SeriesId = seriesId;
            PipelineId = pipelineId;
            FacilityName = facilityName;
            FacilityLocationFormat = facilityLocationFormat;
        }
    }
}
