using System;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    /// <summary>
    /// Copies the stored columns of an added scheduling type; the settings that have no column stay unset.
    /// </summary>
    public class ScheduleTypeSettingAdditionToSchedulingTypeSettingsDataMapper : IScheduleTypeSettingAdditionToSchedulingTypeSettingsDataMapper
    {
        public SchedulingTypeSettingsData Map(ScheduleTypeSettingAddition source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return new SchedulingTypeSettingsData
            {
                Id = source.Id,
                BaseFacilityCode = source.BaseFacilityCode,
                DueDateCalculationMethod = source.DueDateCalculationMethod,
                IsInstalled = source.IsInstalled,
                LevelWorkLoad = source.LevelWorkLoad,
                OnlyHighestPriorityDueIsScheduled = source.OnlyHighestPriorityDueIsScheduled,
                PercentNeededToCompleteSurvey = source.PercentNeededToCompleteSurvey,
                SchedulingPriority = source.SchedulingPriority,
                SchedulingTypeName = source.SchedulingTypeName,
                SelectedMethod = source.SelectedMethod,
                SurveySeasonEndMonth = source.SurveySeasonEndMonth,
                SurveySeasonStartMonth = source.SurveySeasonStartMonth,
                TimeBetweenSurveysId = source.TimeBetweenSurveysId
            };
        }
    }
}
