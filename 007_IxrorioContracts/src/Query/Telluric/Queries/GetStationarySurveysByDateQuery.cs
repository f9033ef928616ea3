/*
 * Asks for stationary surveys for a set of dates and one user profile.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Queries
{
    public class GetStationarySurveysByDateQuery
    {
        public DateTime[] SurveyDates { get; set; }
        public Guid UserProfileId { get; set; }
    }
}
