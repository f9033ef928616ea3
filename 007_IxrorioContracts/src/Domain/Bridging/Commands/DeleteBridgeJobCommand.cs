/*
 * Command naming by id the bridge job to delete.
 */
using System;

namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
    public class DeleteBridgeJobCommand
    {
        public Guid JobId { get; set; }
    }
}
