/*
 * Asks for a user profile's technician carry forward options; only the constructor sets the
 * profile id.
 */
using System;

namespace Ixrorio.Contracts.Query.SystemOptions.Queries
{
    public class GetTechnicianCarryForwardOptionsQuery
    {
        public GetTechnicianCarryForwardOptionsQuery(Guid userProfileId)
        {
            UserProfileId = userProfileId;
        }

        public Guid UserProfileId { get; private set; }
    }
}
