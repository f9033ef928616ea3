/*
 * Requests the list of bridges for a user profile id set once by the constructor.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetBridgeListQuery
    {
        public GetBridgeListQuery(Guid userProfileId)
        {
            UserProfileId = userProfileId;
        }

        public Guid UserProfileId { get; private set; }
    }
}
