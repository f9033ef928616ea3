using System;

namespace Ixrorio.Core.Commands
{
    /// <summary>
    /// Outcome of a file write; both error constructors always set Status to Error.
    /// </summary>
    public class WriteFileResult
    {
        public WriteFileResult(WriteFileStatus status)
        {
            Status = status;
        }

        /// <summary>
        /// Creates a failed result object.
        /// </summary>
        /// <param name="errorMessage">Description of error.</param>
        public WriteFileResult(string errorMessage)
        {
            Status = WriteFileStatus.Error;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Creates a failed result object.
        /// </summary>
        /// <param name="errorMessage">Description of error.</param>
        /// <param name="ex">Exception details.</param>
        public WriteFileResult(string errorMessage, Exception ex)
        {
            Status = WriteFileStatus.Error;
            ErrorMessage = errorMessage;
            Exception = ex;
        }


        /// <summary>
        /// Outcome of the WriteFile operation.
        /// </summary>
        public WriteFileStatus Status { get; }

        /// <summary>
        /// Details on WriteFile errors.
        /// </summary>
        public string ErrorMessage { get; }

        /// <summary>
        /// Include the exception from a failed WriteFile.
        /// </summary>
        public Exception Exception { get; }

        /// <summary>
        /// Represents a WriteFileResult instance that was successful.
        /// </summary>
        public static WriteFileResult Successful = new WriteFileResult(WriteFileStatus.Successful);
    }
}
