/*
 * Scheduling values for one hierarchy and one scheduling type. Id and those two ids are required
 * Guids, while every tuning value is nullable so that it can be absent.
 */
using System;

namespace Ixrorio.Contracts.Metadata.MetaScheduling.Primatives
{   
    public class HierarchyLevelScheduleSettingOverrideData
    {
        public Guid Id { get; set; }

        public int? EarlySurveyLimitDays { get; set; }
        public decimal? GracePeriod { get; set; }
        public int? GracePeriodUnit { get; set; }
        public int? TargetMonth { get; set; }
        public int? TargetYear { get; set; }

        public int? SelectedMethod { get; set; }

        public Guid? TimeBetweenSurveysId { get; set; }

        public Guid SchedulingTypeId { get; set; }
        public Guid HierarchyId { get; set; }
    }
}
