using System;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    /// <summary>
    /// Applies an override onto the scheduling type it overrides: every overridable setting is taken from the
    /// override. Id, IsInstalled and the base facility code stay those of the scheduling type.
    /// </summary>
    public class SchedulingTypeSettingsOverrideDataToSchedulingTypeSettingsDataMapper : ISchedulingTypeSettingsOverrideDataToSchedulingTypeSettingsDataMapper
    {
        public SchedulingTypeSettingsData Map(SchedulingTypeSettingsOverrideData source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return Map(source, new SchedulingTypeSettingsData { Id = source.SchedulingTypeId });
        }

        public SchedulingTypeSettingsData Map(SchedulingTypeSettingsOverrideData source, SchedulingTypeSettingsData existing)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (existing == null) throw new ArgumentNullException("existing");
            existing.AutoSelectExpression = source.AutoSelectExpression;
            existing.DueDateCalculationMethod = source.DueDateCalculationMethod;
            existing.EarlySurveyLimitDays = source.EarlySurveyLimitDays;
            existing.GracePeriod = source.GracePeriod;
            existing.GracePeriodUnit = source.GracePeriodUnit;
            existing.Hide = source.Hide;
            existing.MinimumPercentScheduled = source.MinimumPercentScheduled;
            existing.MultYearSurveyStart = source.MultYearSurveyStart;
            existing.OnlyHighestPriorityDueIsScheduled = source.OnlyHighestPriorityDueIsScheduled;
            existing.PercentNeededToCompleteSurvey = source.PercentNeededToCompleteSurvey;
            existing.RequiredInspectionsPerCalendarYear = source.RequiredInspectionsPerCalendarYear;
            existing.SchedulingPriority = source.SchedulingPriority;
            existing.SchedulingTypeName = source.SchedulingTypeName;
            existing.SelectedMethod = source.SelectedMethod;
            existing.SurveySeasonEndMonth = source.SurveySeasonEndMonth;
            existing.SurveySeasonStartMonth = source.SurveySeasonStartMonth;
            existing.TargetMonth = source.TargetMonth;
            existing.TargetYear = source.TargetYear;
            existing.TimeBetweenSurveysId = source.TimeBetweenSurveysId;
            existing.IncludeDelinquentWithinDays = source.IncludeDelinquentWithinDays;
            existing.LevelWorkLoad = source.LevelWorkLoad;
            return existing;
        }
    }
}
