/*
 * Requests the jobs recorded in the states of one job queue.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetJobsFromJobQueueStatesQuery
    {
        public Guid JobQueueId { get; set; }
    }
}
