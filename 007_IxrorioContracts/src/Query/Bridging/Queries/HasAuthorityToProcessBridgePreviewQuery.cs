/*
 * Asks whether processing the bridge preview of one job queue is authorised.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class HasAuthorityToProcessBridgePreviewQuery
    {
        public Guid JobQueueId { get; set; }
    }
}
