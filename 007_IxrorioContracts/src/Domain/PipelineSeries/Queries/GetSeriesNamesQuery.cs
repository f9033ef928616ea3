/*
 * An empty query paired with a result holding a sequence of Id and Name pairs.
 */
using System.Collections.Generic;
using System;

namespace Ixrorio.Contracts.Domain.PipelineSeries.Queries
{
    public class GetSeriesNamesQuery
    {
    }

    /// <summary>
    /// The sequence is stored as given, not copied.
    /// </summary>
    public class GetSeriesNamesResult
    {
        public GetSeriesNamesResult(IEnumerable<SeriesNameDto> result)
        {
            this.Result = result;
        }

        public IEnumerable<SeriesNameDto> Result { get; private set; }
    }

    public class SeriesNameDto
    {
        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
