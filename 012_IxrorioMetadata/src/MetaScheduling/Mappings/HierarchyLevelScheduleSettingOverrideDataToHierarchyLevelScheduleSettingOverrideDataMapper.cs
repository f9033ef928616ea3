using System;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    /// <summary>
    /// Applies a hierarchy-level override onto the settings of the same folder and scheduling type:
    /// the schedule settings are taken from the override; the ids stay those of the settings.
    /// </summary>
    public class HierarchyLevelScheduleSettingOverrideDataToHierarchyLevelScheduleSettingOverrideDataMapper : IHierarchyLevelScheduleSettingOverrideDataToHierarchyLevelScheduleSettingOverrideDataMapper
    {
        public HierarchyLevelScheduleSettingOverrideData Map(HierarchyLevelScheduleSettingOverrideData source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return Map(source, new HierarchyLevelScheduleSettingOverrideData { Id = source.Id, SchedulingTypeId = source.SchedulingTypeId, HierarchyId = source.HierarchyId });
        }

        public HierarchyLevelScheduleSettingOverrideData Map(HierarchyLevelScheduleSettingOverrideData source, HierarchyLevelScheduleSettingOverrideData existing)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (existing == null) throw new ArgumentNullException("existing");
            existing.EarlySurveyLimitDays = source.EarlySurveyLimitDays;
            existing.GracePeriod = source.GracePeriod;
            existing.GracePeriodUnit = source.GracePeriodUnit;
            existing.TargetMonth = source.TargetMonth;
            existing.TargetYear = source.TargetYear;
            existing.SelectedMethod = source.SelectedMethod;
            existing.TimeBetweenSurveysId = source.TimeBetweenSurveysId;
            return existing;
        }
    }
}
