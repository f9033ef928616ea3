/*
 * Asks for the system options of one user profile, whose id cannot change after construction.
 */
using System;

namespace Ixrorio.Contracts.Query.SystemOptions.Queries
{
    public class GetSystemOptionsQuery
    {
        public GetSystemOptionsQuery(Guid userProfileId)
        {
            UserProfileId = userProfileId;
        }

        public Guid UserProfileId { get; private set; }
    }
}
