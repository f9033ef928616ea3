/*
 * Explicit values out of declaration order: PreviewsAvailable is 6 and no member is 2.
 */
namespace Ixrorio.Contracts.Domain.JobService
{
    public enum JobQueueState
    {
        Queued = 0,

        Running = 1,

        PreviewsAvailable = 6,

        Done = 3,

        Failed = 4,

        Preloading = 5
    }

}
