namespace Ixrorio.Contracts.Domain.JobService
{
    /// <summary>
    /// Advisory communicator of data import result - Used in inter-app communiation between ServiceResult types that implement "JobResult"
    /// </summary>
    public interface IJobResult
    {
        /// <summary>
        /// READY => WARNING Mapping to JobResultStatus.
        /// </summary>
        JobStatus Status { get; }

        /// <summary>
        /// Message, Summary and ErrorMessage are separate texts and are not derived from one
        /// another.
        /// </summary>
        string Message { get; }

        /// <summary>
        /// Nullable, so a result may carry no queue state.
        /// </summary>
        JobQueueState? State { get; }

        string Summary { get; }

        string ErrorMessage { get; }
    }
}
