/*
 * Looks up series: all of them, those of one pipeline, or those with the given ids, which come
 * back as an array.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public interface ISeriesProvider
    {
        IEnumerable<SeriesDto> GetAllSeries();

        IEnumerable<SeriesDto> GetSeriesBypipelineId(Guid pipelineId);

        SeriesDto[] GetSeries(params Guid[] seriesId);
    }
}
