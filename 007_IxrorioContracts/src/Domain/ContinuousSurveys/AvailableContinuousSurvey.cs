/*
 * Describes one continuous survey offered for selection: its name, series, id, pipeline, start
 * date, station range and location identifier, all as plain settable properties.
 */
using System;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class AvailableContinuousSurvey
    {
        public string Name { get; set; }
        public string SeriesName { get; set; }
        public Guid Id { get; set; }
        public Guid PipelineId { get; set; }
        public DateTime StartDate { get; set; }
        public string StartStationNumber { get; set; }
        public string EndStationNumber { get; set; }
        public string LocationIdentifier { get; set; }
    }
}
