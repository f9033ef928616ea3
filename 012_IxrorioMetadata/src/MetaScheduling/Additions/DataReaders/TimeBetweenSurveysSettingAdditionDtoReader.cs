using System;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Additions.DataReaders
{
    /// <summary>
    /// Reads TimeBetweenSurveysSettingAddition rows by column name.
    /// </summary>
    public class TimeBetweenSurveysSettingAdditionDtoReader : DtoDataReaderBase<TimeBetweenSurveysSettingAddition>
    {
        protected override void Fill(TimeBetweenSurveysSettingAddition item)
        {
            item.Id = Get<Guid>("Id");
            item.EarlySurveyLimitDays = Get<int?>("EarlySurveyLimitDays");
            item.GracePeriod = Get<decimal?>("GracePeriod");
            item.GracePeriodUnit = Get<int?>("GracePeriodUnit");
            item.IncludeDelinquentWithinDays = Get<int?>("IncludeDelinquentWithinDays");
            item.MinimumPercentScheduled = Get<decimal?>("MinimumPercentScheduled");
            item.MultYearSurveyStart = Get<int?>("MultYearSurveyStart");
            item.RequiredInspectionsPerCalendarYear = Get<int?>("RequiredInspectionsPerCalendarYear");
            item.TargetMonth = Get<int?>("TargetMonth");
            item.TargetYear = Get<int?>("TargetYear");
            item.TimeBetweenSurveys = Get<int?>("TimeBetweenSurveys");
            item.TimeBetweenSurveysUnit = Get<int?>("TimeBetweenSurveysUnit");
        }
    }
}
