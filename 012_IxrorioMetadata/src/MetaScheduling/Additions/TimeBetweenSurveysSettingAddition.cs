using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    /// <summary>
    /// A time-between-surveys setting the customer added (table TimeBetweenSurveysSettingAddition,
    /// keys in Wkmk.TimeBetweenSurveysSettingAddition).
    /// </summary>
    public class TimeBetweenSurveysSettingAddition : Entity, IAggregateRoot
    {
        public virtual int? EarlySurveyLimitDays { get; set; }
        public virtual decimal? GracePeriod { get; set; }
        public virtual int? GracePeriodUnit { get; set; }
        public virtual int? IncludeDelinquentWithinDays { get; set; }
        public virtual decimal? MinimumPercentScheduled { get; set; }
        public virtual int? MultYearSurveyStart { get; set; }
        public virtual int? RequiredInspectionsPerCalendarYear { get; set; }
        public virtual int? TargetMonth { get; set; }
        public virtual int? TargetYear { get; set; }
        public virtual int? TimeBetweenSurveys { get; set; }
        public virtual int? TimeBetweenSurveysUnit { get; set; }
    }
}
