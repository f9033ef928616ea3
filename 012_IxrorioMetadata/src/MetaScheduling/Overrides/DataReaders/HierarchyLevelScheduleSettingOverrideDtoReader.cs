using System;
using Ixrorio.Metadata.MetaScheduling.Overrides;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Overrides.DataReaders
{
    /// <summary>
    /// Reads HierarchyLevelScheduleSettingOverride rows by column name.
    /// </summary>
    public class HierarchyLevelScheduleSettingOverrideDtoReader : DtoDataReaderBase<HierarchyLevelScheduleSettingOverride>
    {
        protected override void Fill(HierarchyLevelScheduleSettingOverride item)
        {
            item.Id = Get<Guid>("Id");
            item.EarlySurveyLimitDays = Get<int?>("EarlySurveyLimitDays");
            item.GracePeriod = Get<decimal?>("GracePeriod");
            item.GracePeriodUnit = Get<int?>("GracePeriodUnit");
            item.HierarchyId = Get<Guid>("HierarchyId");
            item.SchedulingTypeId = Get<Guid>("SchedulingTypeId");
            item.SelectedMethod = Get<int?>("SelectedMethod");
            item.TargetMonth = Get<int?>("TargetMonth");
            item.TargetYear = Get<int?>("TargetYear");
            item.TimeBetweenSurveysId = Get<Guid?>("TimeBetweenSurveysId");
        }
    }
}
