/*
 * Query and result pair: one SeriesId in, a sequence of related series Guids out, both fixed after
 * construction.
 */
namespace Ixrorio.Contracts.Domain.PipelineSeries.Queries
{
    using System;
    using System.Collections.Generic;

    public class GetProceedingRelatedSeriesQuery
    {
        public Guid SeriesId { get; private set; }

        public GetProceedingRelatedSeriesQuery(Guid seriesId)
        {
            SeriesId = seriesId;
        }
    }

    public class GetProceedingRelatedSeriesQueryResult
    {
        public IEnumerable<Guid> RelatedSeries { get; private set; }

        /// <summary>
        /// The sequence is stored as given, not copied.
        /// </summary>
        public GetProceedingRelatedSeriesQueryResult(IEnumerable<Guid> relatedSeries)
        {
            RelatedSeries = relatedSeries;
        }
    }
}
