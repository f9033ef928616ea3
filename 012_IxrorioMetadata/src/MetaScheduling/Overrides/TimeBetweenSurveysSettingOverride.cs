using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// The customer's override of a time-between-surveys setting (table
    /// TimeBetweenSurveysSettingOverride, keys in Wkmk.TimeBetweenSurveysSettingOverride).
    /// </summary>
    public class TimeBetweenSurveysSettingOverride : Entity, IAggregateRoot
    {
        public virtual int? EarlySurveyLimitDays { get; set; }
        public virtual decimal? GracePeriod { get; set; }
        public virtual int? GracePeriodUnit { get; set; }
        public virtual bool Hide { get; set; }
        public virtual int? IncludeDelinquentWithinDays { get; set; }
        public virtual bool IsOverride { get; set; }
        public virtual decimal? MinimumPercentScheduled { get; set; }
        public virtual int? MultYearSurveyStart { get; set; }
        public virtual int? RequiredInspectionsPerCalendarYear { get; set; }
        public virtual int? TargetMonth { get; set; }
        public virtual int? TargetYear { get; set; }
        public virtual Guid TimeBetweenSurveysId { get; set; }
    }
}
