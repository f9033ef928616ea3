using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// The customer's override of a scheduling type (table ScheduleTypeSettingOverride, keys in
    /// Wkmk.ScheduleTypeSettingOverride).
    /// </summary>
    public class ScheduleTypeSettingOverride : Entity, IAggregateRoot
    {
        public virtual string AutoSelectExpression { get; set; }
        public virtual int? DueDateCalculationMethod { get; set; }
        public virtual int? EarlySurveyLimitDays { get; set; }
        public virtual decimal? GracePeriod { get; set; }
        public virtual int? GracePeriodUnit { get; set; }
        public virtual bool Hide { get; set; }
        public virtual int? IncludeDelinquentWithinDays { get; set; }
        public virtual bool? LevelWorkLoad { get; set; }
        public virtual decimal? MinimumPercentScheduled { get; set; }
        public virtual int? MultYearSurveyStart { get; set; }
        public virtual bool? OnlyHighestPriorityDueIsScheduled { get; set; }
        public virtual decimal? PercentNeededToCompleteSurvey { get; set; }
        public virtual int? RequiredInspectionsPerCalendarYear { get; set; }
        public virtual int? SchedulingPriority { get; set; }
        public virtual Guid SchedulingTypeId { get; set; }
        public virtual string SchedulingTypeName { get; set; }
        public virtual int? SelectedMethod { get; set; }
        public virtual int? SurveySeasonEndMonth { get; set; }
        public virtual int? SurveySeasonStartMonth { get; set; }
        public virtual int? TargetMonth { get; set; }
        public virtual int? TargetYear { get; set; }
        public virtual Guid? TimeBetweenSurveysId { get; set; }
    }
}
