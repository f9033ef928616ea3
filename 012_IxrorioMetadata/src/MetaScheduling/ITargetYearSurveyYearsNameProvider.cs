/*
 * Builds a survey-years string and its display text; the target year is optional.
 */
namespace Ixrorio.Metadata.MetaScheduling
{
    public interface ITargetYearSurveyYearsNameProvider
    {
        string GetSurveyYears(int startYear, int time, int? targetYear);
        string GetSurveyYearsDisplay(string surveyYears, int? targetYear);
    }
}
