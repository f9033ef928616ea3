using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    /// <summary>
    /// A scheduling type the customer added (table ScheduleTypeSettingAddition, keys in
    /// Wkmk.ScheduleTypeSettingAddition).
    /// </summary>
    public class ScheduleTypeSettingAddition : Entity, IAggregateRoot
    {
        public virtual string BaseFacilityCode { get; set; }
        public virtual int? DueDateCalculationMethod { get; set; }
        public virtual bool IsInstalled { get; set; }
        public virtual bool? LevelWorkLoad { get; set; }
        public virtual bool? OnlyHighestPriorityDueIsScheduled { get; set; }
        public virtual decimal? PercentNeededToCompleteSurvey { get; set; }
        public virtual int? SchedulingPriority { get; set; }
        public virtual string SchedulingTypeName { get; set; }
        public virtual int? SelectedMethod { get; set; }
        public virtual int? SurveySeasonEndMonth { get; set; }
        public virtual int? SurveySeasonStartMonth { get; set; }
        public virtual Guid? TimeBetweenSurveysId { get; set; }
    }
}
