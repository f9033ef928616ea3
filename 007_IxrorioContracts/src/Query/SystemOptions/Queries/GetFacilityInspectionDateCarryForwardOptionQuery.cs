/*
 * Asks whether facility inspection date carry forward is enabled for one user profile, whose id is
 * fixed at construction.
 */
using System;

namespace Ixrorio.Contracts.Query.SystemOptions.Queries
{
    public class GetFacilityInspectionDateCarryForwardOptionQuery
    {
        public Guid UserProfileId { get; private set; }

        public GetFacilityInspectionDateCarryForwardOptionQuery(Guid userProfileId)
        {
            UserProfileId = userProfileId;
        }
    }
}
