/*
 * Asks for the stationary surveys tied to a survey id and its dates.
 */
using System;

namespace Ixrorio.Contracts.Telluric
{
    public class GetStationarySurveyByContinuousSurveyQuery
    {
        public Guid SurveyId { get; set; }

        public DateTime[] SurveyDates { get; set; }
    }
}
