using System;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    /// <summary>
    /// Applies an override onto the setting it overrides: the overridable settings are taken from the
    /// override. Id, IsInstalled and the interval (TimeBetweenSurveys and its unit, which the override
    /// does not store) stay those of the setting.
    /// </summary>
    public class TimeBetweenSurveysOverrideDataToTimeBetweenSurveysDataMapper : ITimeBetweenSurveysOverrideDataToTimeBetweenSurveysDataMapper
    {
        public TimeBetweenSurveysData Map(TimeBetweenSurveysOverrideData source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return Map(source, new TimeBetweenSurveysData { Id = source.TimeBetweenSurveysId });
        }

        public TimeBetweenSurveysData Map(TimeBetweenSurveysOverrideData source, TimeBetweenSurveysData existing)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (existing == null) throw new ArgumentNullException("existing");
            existing.Hide = source.Hide;
            existing.EarlySurveyLimitDays = source.EarlySurveyLimitDays;
            existing.GracePeriod = source.GracePeriod;
            existing.GracePeriodUnit = source.GracePeriodUnit;
            existing.IncludeDelinquentWithinDays = source.IncludeDelinquentWithinDays;
            existing.MinimumPercentScheduled = source.MinimumPercentScheduled;
            existing.MultYearSurveyStart = source.MultYearSurveyStart;
            existing.RequiredInspectionsPerCalendarYear = source.RequiredInspectionsPerCalendarYear;
            existing.TargetMonth = source.TargetMonth;
            existing.TargetYear = source.TargetYear;
            return existing;
        }
    }
}
