using System;
using Ixrorio.Metadata.MetaScheduling.Overrides;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Overrides.DataReaders
{
    /// <summary>
    /// Reads TimeBetweenSurveysSettingOverride rows by column name.
    /// </summary>
    public class TimeBetweenSurveysSettingOverrideDtoReader : DtoDataReaderBase<TimeBetweenSurveysSettingOverride>
    {
        protected override void Fill(TimeBetweenSurveysSettingOverride item)
        {
            item.Id = Get<Guid>("Id");
            item.EarlySurveyLimitDays = Get<int?>("EarlySurveyLimitDays");
            item.GracePeriod = Get<decimal?>("GracePeriod");
            item.GracePeriodUnit = Get<int?>("GracePeriodUnit");
            item.Hide = Get<bool>("Hide");
            item.IncludeDelinquentWithinDays = Get<int?>("IncludeDelinquentWithinDays");
            item.IsOverride = Get<bool>("IsOverride");
            item.MinimumPercentScheduled = Get<decimal?>("MinimumPercentScheduled");
            item.MultYearSurveyStart = Get<int?>("MultYearSurveyStart");
            item.RequiredInspectionsPerCalendarYear = Get<int?>("RequiredInspectionsPerCalendarYear");
            item.TargetMonth = Get<int?>("TargetMonth");
            item.TargetYear = Get<int?>("TargetYear");
            item.TimeBetweenSurveysId = Get<Guid>("TimeBetweenSurveysId");
        }
    }
}
