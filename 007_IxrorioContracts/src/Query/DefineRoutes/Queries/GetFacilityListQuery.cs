/*
 * Asks for the facilities of one route on behalf of a user profile.
 */
using System;

namespace Ixrorio.Contracts.Query.DefineRoutes.Queries
{
    public class GetFacilityListQuery
    {
        public Guid RouteId { get; set; }
        public Guid UserProfileId { get; set; }
    }
}
