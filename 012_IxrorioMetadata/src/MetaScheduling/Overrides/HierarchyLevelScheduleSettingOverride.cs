using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// The customer's schedule settings for one hierarchy folder and scheduling type (table
    /// HierarchyLevelScheduleSettingOverride, keys in Wkmk.HierarchyLevelScheduleSettingOverride).
    /// </summary>
    public class HierarchyLevelScheduleSettingOverride : Entity, IAggregateRoot
    {
        public virtual int? EarlySurveyLimitDays { get; set; }
        public virtual decimal? GracePeriod { get; set; }
        public virtual int? GracePeriodUnit { get; set; }
        public virtual Guid HierarchyId { get; set; }
        public virtual Guid SchedulingTypeId { get; set; }
        public virtual int? SelectedMethod { get; set; }
        public virtual int? TargetMonth { get; set; }
        public virtual int? TargetYear { get; set; }
        public virtual Guid? TimeBetweenSurveysId { get; set; }
    }
}
