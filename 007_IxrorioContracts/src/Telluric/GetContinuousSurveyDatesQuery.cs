/*
 * Asks for the dates of a continuous survey; SurveyId may be null.
 */
using System;

namespace Ixrorio.Contracts.Telluric
{
    public class GetContinuousSurveyDatesQuery
    {
        public Guid? SurveyId { get; set; }
    }
}
