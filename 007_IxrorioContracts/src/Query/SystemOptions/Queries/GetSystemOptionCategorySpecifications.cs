/*
 * Asks for the option category tree of one user profile; only the constructor sets the profile id.
 */
using System;

namespace Ixrorio.Contracts.Query.SystemOptions.Queries
{
    public class GetSystemOptionCategorySpecifications
    {
        public GetSystemOptionCategorySpecifications(Guid userProfileId)
        {
            UserProfileId = userProfileId;
        }

        public Guid UserProfileId { get; private set; }
    }
}
