/*
 * Which view of the job service queue is wanted.
 */
namespace Ixrorio.Contracts.Query.JobService
{
    public enum JobServiceQueueView
    {
        CurrentJobs,
        JobHistory,
        StatusRequest
    }
}
