/*
 * Query carrying a single user id as its only parameter.
 */
using System;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Queries
{
    public class GetStationarySurveysQuery
    {
        public Guid UserId { get; set; }
    }
}
