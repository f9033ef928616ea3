/*
 * Asks for one user profile's facility inspection timestamp option; only the constructor sets the
 * profile id.
 */
using System;

namespace Ixrorio.Contracts.Query.SystemOptions.Queries
{
    public class GetFacilityInspectionTimestampOptionQuery
    {
        public Guid UserProfileId { get; private set; }

        public GetFacilityInspectionTimestampOptionQuery(Guid userProfileId)
        {
            UserProfileId = userProfileId;
        }
    }
}
