/*
 * Query for series visible to a user profile, optionally narrowed to pipelines, with a result
 * holding SeriesDto rows. FilterUsingSelectedRow defaults to true in both constructors. SeriesDto
 * sets most fields once in its constructor; SeriesName, StartMilepost and EndMilepost stay
 * publicly settable.
 */
using System;

namespace Ixrorio.Contracts.Domain.PipelineSeries.Queries
{
    public class GetSeriesQuery
    {
        public GetSeriesQuery(Guid userProfileId, bool filterUsingSelectedRow = true)
        {
            UserProfileId = userProfileId;
            FilterUsingSelectedRow = filterUsingSelectedRow;
            // This constructor never leaves PipelineIds null, so readers can enumerate it
            // directly.
            PipelineIds = new Guid[] { };
        }

        public GetSeriesQuery(Guid userProfileId, Guid[] pipelineIds, bool filterUsingSelectedRow = true)
        {
            UserProfileId = userProfileId;
            // Stores the caller's array as given, null included.
            PipelineIds = pipelineIds;
            FilterUsingSelectedRow = filterUsingSelectedRow;
        }

        public Guid[] PipelineIds { get; private set; }
        public Guid UserProfileId { get; private set; }
        public bool FilterUsingSelectedRow { get; private set; }
    }

    public class GetSeriesQueryResult
    {
        public GetSeriesQueryResult(System.Collections.Generic.IEnumerable<SeriesDto> seriesResult)
        {
            SeriesResult = seriesResult;
        }

        public System.Collections.Generic.IEnumerable<SeriesDto> SeriesResult { get; private set; }
    }

    public class SeriesDto
    {
        /// <summary>
        /// Every value except StartMilepost and EndMilepost comes in here; those two stay null
        /// until assigned.
        /// </summary>
        public SeriesDto(Guid id, long? endPoint, string endPointAlpha, Guid pipelineId, string seriesName, long? startPoint, string startPointAlpha, long relativeStart, string description)
        {
            Id = id;
            EndPoint = endPoint;
            EndPointAlpha = endPointAlpha;
            PipelineId = pipelineId;
            SeriesName = seriesName;
            StartPoint = startPoint;
            StartPointAlpha = startPointAlpha;
            RelativeStart = relativeStart;
            Description = description;
        }

        /// <summary>
        /// Id, PipelineId and the point fields have private setters and stay fixed after
        /// construction.
        /// </summary>
        public Guid Id { get; private set; }

        public long? EndPoint { get; private set; }

        public string EndPointAlpha { get; private set; }

        public Guid PipelineId { get; private set; }

        /// <summary>
        /// Publicly settable, unlike the values around it.
        /// </summary>
        public string SeriesName { get; set; }

        public long? StartPoint { get; private set; }

        public string StartPointAlpha { get; private set; }

        /// <summary>
        /// Not nullable, unlike StartPoint and EndPoint.
        /// </summary>
        public long RelativeStart { get; private set; }

        public string Description { get; private set; }

        public string StartMilepost { get; set; }

        public string EndMilepost { get; set; }
    }
}
