namespace Ixrorio.Metadata.MetaScheduling
{
    /// <summary>
    /// Reads a stored (unit, count) pair, the unit being a TimeUnit number. The friendly name is
    /// written as MetaTimeBetweenSurveysProvider.GetDisplayFor writes it ("6 Month"). Months are
    /// whole months: a year is 12, a month and a half month 1.5, a half month 1/2, a week 1/4 and a
    /// day 1/30 of a month, rounded down; a missing unit or count gives 0.
    /// </summary>
    public class TimeBetweenSurveysValueProvider : ITimeBetweenSurveysValueProvider
    {
        public string GetFriendlyNameFor(int? timeBetweenSurveysUnit, int? timeBetweenSurveys)
        {
            var unit = timeBetweenSurveysUnit.HasValue ? ((TimeUnit)timeBetweenSurveysUnit.Value).ToString() : string.Empty;
            return $"{timeBetweenSurveys} {unit}".Trim();
        }

        /// <summary>
        /// Only intervals counted in years start in a given year; any other unit gives 0.
        /// </summary>
        public int GetMultYearSurveyStartYear(int? multYearSurveyStart, int? tbsUnit)
        {
            return tbsUnit == (int)TimeUnit.Year ? multYearSurveyStart.GetValueOrDefault() : 0;
        }

        public TimeUnit GetTimeBetweenSurveysTimeUnit(int? TimeBetweenSurveysUnit)
        {
            return (TimeUnit)TimeBetweenSurveysUnit.Value;
        }

        public int GetTimeBetweenSurveysInMonths(int? timeBetweenSurveysUnit, int? timeBetweenSurveys)
        {
            if (!timeBetweenSurveysUnit.HasValue || !timeBetweenSurveys.HasValue) return 0;
            var count = timeBetweenSurveys.Value;
            switch ((TimeUnit)timeBetweenSurveysUnit.Value)
            {
                case TimeUnit.Year: return count * 12;
                case TimeUnit.MonthAndHalfMonth: return count * 3 / 2;
                case TimeUnit.Month: return count;
                case TimeUnit.HalfMonth: return count / 2;
                case TimeUnit.Week: return count / 4;
                default: return count / 30;
            }
        }
    }
}
