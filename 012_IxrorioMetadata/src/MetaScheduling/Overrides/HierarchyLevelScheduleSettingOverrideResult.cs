/*
 * One row of the overrides-with-level query in HierarchyLevelScheduleSettingOverrideProvider;
 * nullable properties mirror columns that may be DBNull.
 */
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Mappings;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    public class HierarchyLevelScheduleSettingOverrideResult
    {
            public int? EarlySurveyLimitDays { get; set; }
            public decimal? GracePeriod { get; set; }
            public int? GracePeriodUnit { get; set; }
            public int? TargetMonth { get; set; }
            public int? TargetYear { get; set; }
            public int? SelectedMethod { get; set; }
            public System.Guid? TimeBetweenSurveysId { get; set; }
            /// <summary>
            /// These three are non-nullable because the reader fills them without a DBNull check.
            /// </summary>
            public System.Guid SchedulingTypeId { get; set; }
            public System.Guid HierarchyId { get; set; }
            public int Level { get; set; }
    }
}
