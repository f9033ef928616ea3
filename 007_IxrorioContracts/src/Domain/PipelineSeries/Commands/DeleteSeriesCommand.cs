/*
 * Message holding one SeriesId Guid, set only by its constructor.
 */
using System;

namespace Ixrorio.Contracts.Domain.PipelineSeries.Commands
{
    public class DeleteSeriesCommand
    {
        public DeleteSeriesCommand(Guid seriesId)
        {
            SeriesId = seriesId;
        }

        public Guid SeriesId { get; private set; }
    }
}
