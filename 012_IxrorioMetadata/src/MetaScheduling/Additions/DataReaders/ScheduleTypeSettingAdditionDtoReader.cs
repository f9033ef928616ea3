using System;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Additions.DataReaders
{
    /// <summary>
    /// Reads ScheduleTypeSettingAddition rows by column name.
    /// </summary>
    public class ScheduleTypeSettingAdditionDtoReader : DtoDataReaderBase<ScheduleTypeSettingAddition>
    {
        protected override void Fill(ScheduleTypeSettingAddition item)
        {
            item.Id = Get<Guid>("Id");
            item.BaseFacilityCode = Get<string>("BaseFacilityCode");
            item.DueDateCalculationMethod = Get<int?>("DueDateCalculationMethod");
            item.IsInstalled = Get<bool>("IsInstalled");
            item.LevelWorkLoad = Get<bool?>("LevelWorkLoad");
            item.OnlyHighestPriorityDueIsScheduled = Get<bool?>("OnlyHighestPriorityDueIsScheduled");
            item.PercentNeededToCompleteSurvey = Get<decimal?>("PercentNeededToCompleteSurvey");
            item.SchedulingPriority = Get<int?>("SchedulingPriority");
            item.SchedulingTypeName = Get<string>("SchedulingTypeName");
            item.SelectedMethod = Get<int?>("SelectedMethod");
            item.SurveySeasonEndMonth = Get<int?>("SurveySeasonEndMonth");
            item.SurveySeasonStartMonth = Get<int?>("SurveySeasonStartMonth");
            item.TimeBetweenSurveysId = Get<Guid?>("TimeBetweenSurveysId");
        }
    }
}
