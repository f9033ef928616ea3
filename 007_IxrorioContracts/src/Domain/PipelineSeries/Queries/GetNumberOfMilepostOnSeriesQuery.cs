/*
 * Query holding one SeriesId, answered by a result carrying a settable integer Count.
 */
namespace Ixrorio.Contracts.Domain.PipelineSeries.Queries
{
    using System;

    public class GetNumberOfMilepostOnSeriesQuery
    {
        public GetNumberOfMilepostOnSeriesQuery(Guid seriesId)
        {
            SeriesId = seriesId;
        }

        public Guid SeriesId { get; private set; }
    }

    public class GetNumberOfMilepostOnSeriesQueryResult
    {
        public int Count { get; set; }
    }
}
