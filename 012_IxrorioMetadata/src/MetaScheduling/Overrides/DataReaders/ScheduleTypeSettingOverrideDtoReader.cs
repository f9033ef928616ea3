using System;
using Ixrorio.Metadata.MetaScheduling.Overrides;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Overrides.DataReaders
{
    /// <summary>
    /// Reads ScheduleTypeSettingOverride rows by column name.
    /// </summary>
    public class ScheduleTypeSettingOverrideDtoReader : DtoDataReaderBase<ScheduleTypeSettingOverride>
    {
        protected override void Fill(ScheduleTypeSettingOverride item)
        {
            item.Id = Get<Guid>("Id");
            item.AutoSelectExpression = Get<string>("AutoSelectExpression");
            item.DueDateCalculationMethod = Get<int?>("DueDateCalculationMethod");
            item.EarlySurveyLimitDays = Get<int?>("EarlySurveyLimitDays");
            item.GracePeriod = Get<decimal?>("GracePeriod");
            item.GracePeriodUnit = Get<int?>("GracePeriodUnit");
            item.Hide = Get<bool>("Hide");
            item.IncludeDelinquentWithinDays = Get<int?>("IncludeDelinquentWithinDays");
            item.LevelWorkLoad = Get<bool?>("LevelWorkLoad");
            item.MinimumPercentScheduled = Get<decimal?>("MinimumPercentScheduled");
            item.MultYearSurveyStart = Get<int?>("MultYearSurveyStart");
            item.OnlyHighestPriorityDueIsScheduled = Get<bool?>("OnlyHighestPriorityDueIsScheduled");
            item.PercentNeededToCompleteSurvey = Get<decimal?>("PercentNeededToCompleteSurvey");
            item.RequiredInspectionsPerCalendarYear = Get<int?>("RequiredInspectionsPerCalendarYear");
            item.SchedulingPriority = Get<int?>("SchedulingPriority");
            item.SchedulingTypeId = Get<Guid>("SchedulingTypeId");
            item.SchedulingTypeName = Get<string>("SchedulingTypeName");
            item.SelectedMethod = Get<int?>("SelectedMethod");
            item.SurveySeasonEndMonth = Get<int?>("SurveySeasonEndMonth");
            item.SurveySeasonStartMonth = Get<int?>("SurveySeasonStartMonth");
            item.TargetMonth = Get<int?>("TargetMonth");
            item.TargetYear = Get<int?>("TargetYear");
            item.TimeBetweenSurveysId = Get<Guid?>("TimeBetweenSurveysId");
        }
    }
}
