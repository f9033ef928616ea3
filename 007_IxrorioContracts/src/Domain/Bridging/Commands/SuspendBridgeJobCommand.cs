/*
 * Carries only the Guid of the bridge job to suspend.
 */
using System;

namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
    public class SuspendBridgeJobCommand
    {
        public Guid JobId { get; set; }
    }
}
