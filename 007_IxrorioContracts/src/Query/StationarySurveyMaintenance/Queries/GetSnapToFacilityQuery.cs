/*
 * Query carrying a single user profile id as its only parameter.
 */
using System;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Queries
{
    public class GetSnapToFacilityQuery
    {
        public Guid UserProfileId { get; set; }
    }
}
