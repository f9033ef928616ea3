/*
 * Interprets a nullable time-between-surveys unit and count as a friendly name, a TimeUnit, a
 * length in months, or a multi-year start year.
 */
namespace Ixrorio.Metadata.MetaScheduling
{
    public interface ITimeBetweenSurveysValueProvider
    {
        string GetFriendlyNameFor(int? timeBetweenSurveysUnit, int? timeBetweenSurveys);
        int GetMultYearSurveyStartYear(int? multYearSurveyStart, int? tbsUnit);
        TimeUnit GetTimeBetweenSurveysTimeUnit(int? TimeBetweenSurveysUnit);
        int GetTimeBetweenSurveysInMonths(int? timeBetweenSurveysUnit, int? timeBetweenSurveys);
    }
}
