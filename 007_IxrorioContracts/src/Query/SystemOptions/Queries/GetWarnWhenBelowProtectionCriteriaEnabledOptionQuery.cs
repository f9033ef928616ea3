/*
 * Asks whether the below protection criteria warning is enabled for one user profile, identified
 * by an id fixed at construction.
 */
using System;

namespace Ixrorio.Contracts.Query.SystemOptions.Queries
{
    public class GetWarnWhenBelowProtectionCriteriaEnabledOptionQuery
    {
        public GetWarnWhenBelowProtectionCriteriaEnabledOptionQuery(Guid userProfileId)
        {
            UserProfileId = userProfileId;
        }

        public Guid UserProfileId { get; private set; }
    }
}
