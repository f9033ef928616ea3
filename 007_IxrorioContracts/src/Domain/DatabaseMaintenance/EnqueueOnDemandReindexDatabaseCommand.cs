/*
 * An empty command: its type alone is the whole request.
 */
using Ixrorio.Core;

namespace Ixrorio.Contracts.Domain.DatabaseMaintenance
{
    public class EnqueueOnDemandReindexDatabaseCommand
    {
    }
}
