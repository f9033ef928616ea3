/*
 * Asks for the series chains of one user profile.
 */
using System;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class GetSeriesChainsQuery
    {
        public Guid UserProfileId { get; set; }
    }
}
