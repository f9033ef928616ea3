/*
 * Cached component series data: relative point lookup, a series range test, a per-pipeline check
 * and the series list.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Mileposts.Results;


namespace Ixrorio.Metadata.MetaProperties
{
    public interface IComponentSeriesRelatedCache
    {
        /// <summary>
        /// Both currentPoint and the result are nullable.
        /// </summary>
        long? GetRelativeFor(
            Guid pipelineId,
            Guid seriesId,
            long? currentPoint);

        bool IsPointWithinSeriesRange(Guid seriesId, long? currentPoint);
        bool PipelineHasSeriesDefined(Guid pipelineId);
        IEnumerable<SeriesData> GetSeries();
    }
}
