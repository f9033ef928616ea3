/*
 * Declares reads of SeriesDto values: a sequence, or one by series Guid. It also declares a bool
 * test for a pipeline Guid.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;

namespace Ixrorio.Metadata.Series
{
    public interface ISeriesSelectionProvider
    {
        IEnumerable<SeriesDto> GetSeriesForSelectedRightOfWays();
        bool PipelineHasSeries(Guid pipelineId);
        SeriesDto GetSeriesById(Guid seriesId);
    }
}
