using System;

namespace Ixrorio.Contracts.Query.JobService
{
    /// <summary>
    /// A simple get by id for the job service queue.
    /// </summary>
    public class GetJobQueueQuery
    {
        /// <summary>
        /// When null, this query does not narrow the queue to a single id.
        /// </summary>
        public Guid? Id { get; set; }

        /// <summary>
        /// Return Field Computer jobs in this query
        /// </summary>
        public bool RetrieveFieldComputerJobs { get; set; }
    }
}
