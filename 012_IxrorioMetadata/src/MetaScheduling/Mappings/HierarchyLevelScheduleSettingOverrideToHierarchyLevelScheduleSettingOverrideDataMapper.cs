using System;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    /// <summary>
    /// Copies every stored column of a hierarchy-level schedule setting.
    /// </summary>
    public class HierarchyLevelScheduleSettingOverrideToHierarchyLevelScheduleSettingOverrideDataMapper : IHierarchyLevelScheduleSettingOverrideToHierarchyLevelScheduleSettingOverrideDataMapper
    {
        public HierarchyLevelScheduleSettingOverrideData Map(HierarchyLevelScheduleSettingOverride source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return new HierarchyLevelScheduleSettingOverrideData
            {
                Id = source.Id,
                SchedulingTypeId = source.SchedulingTypeId,
                HierarchyId = source.HierarchyId,
                EarlySurveyLimitDays = source.EarlySurveyLimitDays,
                GracePeriod = source.GracePeriod,
                GracePeriodUnit = source.GracePeriodUnit,
                TargetMonth = source.TargetMonth,
                TargetYear = source.TargetYear,
                SelectedMethod = source.SelectedMethod,
                TimeBetweenSurveysId = source.TimeBetweenSurveysId
            };
        }
    }
}
