using System;

namespace Ixrorio.Contracts.Domain.FieldComputer
{
    /// <summary>
    /// Model class to encapsulate native survey updated values such as survey, pipe, segment, time and date of native survey experience.
    /// </summary>
    public class UpdatedSurveyValues
    {
        /// <summary>
        /// Fields left null are treated as not updated by the native survey.
        /// </summary>
        public string Segment { get; set; }
        public string PipeId { get; set; }
        public DateTime? SurveyDate { get; set; }
        public string SurveyName { get; set; }
        public Guid? SeriesId { get; set; }
        public string SeriesName { get; set; }
        public string Technician { get; set; }
    }
}
