/*
 * Returns survey dates; the constructor stores the given array reference unchanged, including
 * null.
 */
using System;

namespace Ixrorio.Contracts.Telluric
{
    public class GetContinuousSurveyDatesResult
    {
        public DateTime[] SurveyDates { get; private set; }
        
        public GetContinuousSurveyDatesResult(DateTime[] surveyDates)
        {
            SurveyDates = surveyDates;
        }
    }
}
