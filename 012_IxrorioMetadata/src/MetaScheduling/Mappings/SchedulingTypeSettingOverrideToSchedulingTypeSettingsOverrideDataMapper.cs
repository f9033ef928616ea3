using System;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    /// <summary>
    /// Copies every stored column of an override; the base facility code is not stored with it.
    /// </summary>
    public class SchedulingTypeSettingOverrideToSchedulingTypeSettingsOverrideDataMapper : ISchedulingTypeSettingOverrideToSchedulingTypeSettingsOverrideDataMapper
    {
        public SchedulingTypeSettingsOverrideData Map(ScheduleTypeSettingOverride source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return new SchedulingTypeSettingsOverrideData
            {
                Id = source.Id,
                SchedulingTypeId = source.SchedulingTypeId,
                AutoSelectExpression = source.AutoSelectExpression,
                DueDateCalculationMethod = source.DueDateCalculationMethod,
                EarlySurveyLimitDays = source.EarlySurveyLimitDays,
                GracePeriod = source.GracePeriod,
                GracePeriodUnit = source.GracePeriodUnit,
                Hide = source.Hide,
                MinimumPercentScheduled = source.MinimumPercentScheduled,
                MultYearSurveyStart = source.MultYearSurveyStart,
                OnlyHighestPriorityDueIsScheduled = source.OnlyHighestPriorityDueIsScheduled,
                PercentNeededToCompleteSurvey = source.PercentNeededToCompleteSurvey,
                RequiredInspectionsPerCalendarYear = source.RequiredInspectionsPerCalendarYear,
                SchedulingPriority = source.SchedulingPriority,
                SchedulingTypeName = source.SchedulingTypeName,
                SelectedMethod = source.SelectedMethod,
                SurveySeasonEndMonth = source.SurveySeasonEndMonth,
                SurveySeasonStartMonth = source.SurveySeasonStartMonth,
                TargetMonth = source.TargetMonth,
                TargetYear = source.TargetYear,
                TimeBetweenSurveysId = source.TimeBetweenSurveysId,
                IncludeDelinquentWithinDays = source.IncludeDelinquentWithinDays,
                LevelWorkLoad = source.LevelWorkLoad
            };
        }
    }
}
