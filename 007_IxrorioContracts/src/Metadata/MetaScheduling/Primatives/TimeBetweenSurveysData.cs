/*
 * Time-between-surveys payload: an interval held as TimeBetweenSurveys with its unit, plus the
 * grace period, early limit, targets and delinquency window. Every member is nullable.
 */
using System;

namespace Ixrorio.Contracts.Metadata.MetaScheduling.Primatives
{   

    public class TimeBetweenSurveysData
    {
        public int? EarlySurveyLimitDays { get; set; }
        public decimal? GracePeriod { get; set; }
        public int? GracePeriodUnit { get; set; }
        public Guid? Id { get; set; }
        public int? IncludeDelinquentWithinDays { get; set; }
        public decimal? MinimumPercentScheduled { get; set; }
        public int? MultYearSurveyStart { get; set; }
        public int? RequiredInspectionsPerCalendarYear { get; set; }
        public int? TargetMonth { get; set; }
        public int? TargetYear { get; set; }
        public int? TimeBetweenSurveys { get; set; }
        public int? TimeBetweenSurveysUnit { get; set; }
        /// <summary>
        /// Unlike in SchedulingTypeSettingsData, IsInstalled and Hide are nullable here, so false
        /// and absent stay distinct.
        /// </summary>
        public bool? IsInstalled { get; set; }
        public bool? Hide { get; set; }
    }
}
