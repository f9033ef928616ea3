/*
 * Command tying an export job id to the requesting user profile.
 */
using System;

namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
    public class OnDemandExportCommand
    {
        public Guid JobId { get; set; }

        public Guid UserProfileId { get; set; }
    }
}
