/*
 * Asks for a user profile's range checking options; the profile id is fixed on construction.
 */
using System;

namespace Ixrorio.Contracts.Query.SystemOptions.Queries
{
    public class GetRangeCheckingOptionsQuery
    {
        public GetRangeCheckingOptionsQuery(Guid userProfileId)
        {
            UserProfileId = userProfileId;
        }

        public Guid UserProfileId { get; private set; }
    }
}
