using System;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    /// <summary>
    /// Copies every stored column of an override. The interval itself (TimeBetweenSurveys and its
    /// unit) has no column in the override table, so it stays unset.
    /// </summary>
    public class TimeBetweenSurveysSettingOverrideToTimeBetweenSurveysOverrideDataMapper : ITimeBetweenSurveysSettingOverrideToTimeBetweenSurveysOverrideDataMapper
    {
        public TimeBetweenSurveysOverrideData Map(TimeBetweenSurveysSettingOverride source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return new TimeBetweenSurveysOverrideData
            {
                Id = source.Id,
                TimeBetweenSurveysId = source.TimeBetweenSurveysId,
                Hide = source.Hide,
                EarlySurveyLimitDays = source.EarlySurveyLimitDays,
                GracePeriod = source.GracePeriod,
                GracePeriodUnit = source.GracePeriodUnit,
                IncludeDelinquentWithinDays = source.IncludeDelinquentWithinDays,
                MinimumPercentScheduled = source.MinimumPercentScheduled,
                MultYearSurveyStart = source.MultYearSurveyStart,
                RequiredInspectionsPerCalendarYear = source.RequiredInspectionsPerCalendarYear,
                TargetMonth = source.TargetMonth,
                TargetYear = source.TargetYear
            };
        }
    }
}
