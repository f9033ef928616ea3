/*
 * Requests the staged data items of one job, whose id is fixed at construction.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetStagedDataItemsByJobQuery
    {
        public GetStagedDataItemsByJobQuery(Guid jobId)
        {
            JobId = jobId;
        }

        public Guid JobId { get; private set; }
    }
}
