/*
 * Immutable outcome of a job, built either from an exception or from explicit status values.
 */
using System;

namespace Ixrorio.Contracts.Domain.JobService
{
    public class JobResult : IJobResult
    {
        public JobStatus Status { get; }
        public JobQueueState? State { get; }
        public string Summary { get; }
        public string ErrorMessage { get; }

        public string Message { get; }

        public JobResult(Exception exception)
        {
            Status = JobStatus.Error;
            // ToString keeps the exception type, message and stack trace; State, Summary and
            // ErrorMessage stay null. A null exception throws here.
            Message = exception.ToString();
        }

        /// <summary>
        /// This path never sets Message, which stays null.
        /// </summary>
        public JobResult(JobStatus status, JobQueueState? state, string summary, string errorMessage = null)
        {
            Status = status;
            State = state;
            Summary = summary;
            ErrorMessage = errorMessage;
        }
    }
}
