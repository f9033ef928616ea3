/*
 * Job queue result. The constructor stores the given JobData array reference, which outside code
 * can read but not replace, while JobServiceStatus is assigned separately after construction.
 */
using Ixrorio.Contracts.Domain.JobService;

namespace Ixrorio.Contracts.Query.JobService
{
    public class GetJobQueueQueryResult
    {
        /// <summary>
        /// The result.
        /// </summary>
        public GetJobQueueQueryResult(JobData[] queueItems)
        {
            QueueItems = queueItems;
        }

        /// <summary>
        /// Gets the JobServiceStatus.
        /// </summary>
        public JobServiceStatus JobServiceStatus { get; set; }

        public JobData[] QueueItems { get; private set; }
    }
}
