/*
 * Immutable snapshot of a series on a pipeline: ids, start and end points each paired with an
 * alpha string, a relative start, a name and a description, all readonly fields set once by the
 * constructor.
 */
using System;

namespace Ixrorio.Contracts.Query.Mileposts.Results
{
    public class SeriesData
    {
        public readonly string SeriesName;
        public readonly Guid Id;
        public readonly Guid PipelineId;
        public readonly Int64 StartPoint;
        public readonly string StartPointAlpha;
        public readonly Int64 RelativeStart;
        public readonly Int64 EndPoint;
        public readonly string EndPointAlpha;
        public readonly string Description;

        /// <summary>
        /// Parameter order differs from field order: relativeStart comes after the end values, and
        /// seriesName and description come last, so positional calls must follow this signature.
        /// </summary>
        public SeriesData(Guid id, Guid pipelineId, Int64 startPoint, string startPointAlpha,
           Int64 endPoint, string endPointAlpha, Int64 relativeStart, string seriesName, string description)
        {
            Description = description;
            SeriesName = seriesName;
            Id = id;
            PipelineId = pipelineId;
            StartPoint = startPoint;
            StartPointAlpha = startPointAlpha;
            EndPoint = endPoint;
            EndPointAlpha = endPointAlpha;
            RelativeStart = relativeStart;
        }

        /// <summary>
        /// Returns only the id, so debug output and string joins show the Guid, not the name.
        /// </summary>
        public override string ToString()
        {
            return Id.ToString();
        }
    }
}
