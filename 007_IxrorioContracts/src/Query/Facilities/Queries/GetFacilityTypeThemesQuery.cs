/*
 * Asks for the facility-type themes of one user.
 */
using System;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class GetFacilityTypeThemesQuery
    {
        public Guid UserId { get; set; }
    }
}
