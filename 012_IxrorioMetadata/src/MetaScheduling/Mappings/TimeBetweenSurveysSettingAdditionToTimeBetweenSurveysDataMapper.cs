using System;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    /// <summary>
    /// Copies the stored columns of an added time-between-surveys setting; it is not installed.
    /// </summary>
    public class TimeBetweenSurveysSettingAdditionToTimeBetweenSurveysDataMapper : ITimeBetweenSurveysSettingAdditionToTimeBetweenSurveysDataMapper
    {
        public TimeBetweenSurveysData Map(TimeBetweenSurveysSettingAddition source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return new TimeBetweenSurveysData
            {
                Id = source.Id,
                EarlySurveyLimitDays = source.EarlySurveyLimitDays,
                GracePeriod = source.GracePeriod,
                GracePeriodUnit = source.GracePeriodUnit,
                IncludeDelinquentWithinDays = source.IncludeDelinquentWithinDays,
                MinimumPercentScheduled = source.MinimumPercentScheduled,
                MultYearSurveyStart = source.MultYearSurveyStart,
                RequiredInspectionsPerCalendarYear = source.RequiredInspectionsPerCalendarYear,
                TargetMonth = source.TargetMonth,
                TargetYear = source.TargetYear,
                TimeBetweenSurveys = source.TimeBetweenSurveys,
                TimeBetweenSurveysUnit = source.TimeBetweenSurveysUnit,
                IsInstalled = false
            };
        }
    }
}
