/*
 * Command to sync one Bullhorn bridge definition using an API token, optionally tied to a user
 * profile.
 */
using System;

namespace Ixrorio.Contracts.Domain.Bridging.Bullhorn
{
    public class SyncBullhornCommand
    {
        public string ApiToken { get; set; }
        public Guid BridgeDefinitionId { get; set; }
        public Guid? UserProfileId { get; set; }

    }
}
