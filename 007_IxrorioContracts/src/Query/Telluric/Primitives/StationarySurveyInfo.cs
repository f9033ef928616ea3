/*
 * Describes one stationary survey on a pipeline, located by a long point plus an alpha part, with
 * its name, date and optional series.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Primitives
{
    public class StationarySurveyInfo
    {
        public Guid Id { get; set; }
        public Guid PipelineId { get; set; }
        public Guid? SeriesId { get; set; }
        public long Point { get; set; }
        public string Alpha { get; set; }
        public string SurveyName { get; set; }
        public DateTime SurveyDate { get; set; }
        public string SeriesName { get; set; }
    }
}
