/*
 * Query for series by Guid, with a result that pairs the query with its SeriesDto array.
 */
using System;

namespace Ixrorio.Contracts.Domain.PipelineSeries.Queries
{
    public class GetSeriesByIdsQuery
    {
        /// <summary>
        /// params lets callers pass Guids one by one; passing none gives an empty array.
        /// </summary>
        public GetSeriesByIdsQuery(params Guid[] seriesIds)
        {
            SeriesIds = seriesIds;
        }

        public Guid[] SeriesIds { get; private set; }
    }

    public class GetSeriesByIdsQueryResult
    {
        public GetSeriesByIdsQueryResult(GetSeriesByIdsQuery query, SeriesDto[] seriesDtos)
        {
            Query = query;
            SeriesDtos = seriesDtos;
        }

        /// <summary>
        /// Echoing the query lets a caller match the result to its request.
        /// </summary>
        public GetSeriesByIdsQuery Query { get; private set; }

        public SeriesDto[] SeriesDtos { get; private set; }
    }
}
