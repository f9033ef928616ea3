/*
 * Result that holds the DueJob entries returned for the due-jobs request.
 */
using Ixrorio.Contracts.Domain.JobService;

namespace Ixrorio.Contracts.Query.JobService
{
    public class GetJobsDueForExecutionResult
    {
        // A list of DueJobs
        public DueJob[] DueJobs { get; set; }
    }
}
