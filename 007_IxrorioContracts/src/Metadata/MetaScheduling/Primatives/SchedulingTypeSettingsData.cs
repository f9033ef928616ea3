/*
 * Full settings payload for one scheduling type: due-date method, survey season months, grace
 * period, targets and priorities, plus the name, base facility code and an auto-select expression.
 */
using System;

namespace Ixrorio.Contracts.Metadata.MetaScheduling.Primatives
{
    public class SchedulingTypeSettingsData
    {
        public string AutoSelectExpression { get; set; }
        public string BaseFacilityCode { get; set; }
        public int? DueDateCalculationMethod { get; set; }
        public int? EarlySurveyLimitDays { get; set; }
        public decimal? GracePeriod { get; set; }
        public int? GracePeriodUnit { get; set; }
        /// <summary>
        /// Hide and IsInstalled are plain bools and default to false when unset; every other member
        /// can be null.
        /// </summary>
        public bool Hide { get; set; }
        public Guid? Id { get; set; }
        public bool IsInstalled { get; set; }
        /// <summary>
        /// MinimumPercentScheduled and PercentNeededToCompleteSurvey are decimals, so fractional
        /// percentages are kept.
        /// </summary>
        public decimal? MinimumPercentScheduled { get; set; }
        public int? MultYearSurveyStart { get; set; }
        public bool? OnlyHighestPriorityDueIsScheduled { get; set; }
        public decimal? PercentNeededToCompleteSurvey { get; set; }
        public int? RequiredInspectionsPerCalendarYear { get; set; }
        public int? SchedulingPriority { get; set; }
        public string SchedulingTypeName { get; set; }
        public int? SelectedMethod { get; set; }
        /// <summary>
        /// SurveySeasonStartMonth and SurveySeasonEndMonth are two separate month numbers.
        /// </summary>
        public int? SurveySeasonEndMonth { get; set; }
        public int? SurveySeasonStartMonth { get; set; }
        public int? TargetMonth { get; set; }
        public int? TargetYear { get; set; }
        public Guid? TimeBetweenSurveysId { get; set; }
        public int? IncludeDelinquentWithinDays { get; set; }
        public bool? LevelWorkLoad { get; set; }
    }
}
