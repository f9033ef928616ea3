/*
 * Pairs a bridge definition Guid with the run-time filters for creating an on-demand export job.
 */
using System;
using Ixrorio.Contracts.Query.Bridging.Primitives;

namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
    public class OnDemandExportJobCreationCommand
    {
        public Guid BridgeDefinitionId { get; set; }
        public RunTimeFilter RunTimeFilters { get; set; }
    }
}
