/*
 * Requests the bridge export log of the job with the given id.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetBridgeExportLogQuery
    {
        public Guid JobId { get; set; }
    }
}
