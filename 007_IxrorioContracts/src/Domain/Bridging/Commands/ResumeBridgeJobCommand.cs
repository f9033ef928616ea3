/*
 * Carries only the Guid of the bridge job to resume.
 */
using System;

namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
    public class ResumeBridgeJobCommand
    {
        public Guid JobId { get; set; }
    }
}
