/*
 * Identifies a bridge definition by its id, API token, external system, transfer method and access
 * level, and records the profiles that own it and last updated it; it carries no data items or
 * schedule.
 */
using System;
using Ixrorio.Contracts.Domain.Bridging.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    public class BridgeDescriptor
    {
        public Guid BridgeDefinitionId { get; set; }

        public string ApiToken { get; set; }

        public string ExternalSystem { get; set; }

        public TransferMethod TransferMethod { get; set; }

        public BridgeAccessLevel AccessLevel { get; set; }

        public Guid? UserProfileId { get; set; }

        public Guid? LastUpdatedUserProfileId { get; set; }

        public DateTime? LastUpdatedDateTime { get; set; }
    }
}
