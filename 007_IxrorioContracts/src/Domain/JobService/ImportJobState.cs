namespace Ixrorio.Contracts.Domain.JobService
{
    /// <summary>
    /// Numbers are implicit, and the summaries record them. Inserting or reordering members shifts
    /// every later value and makes those summaries wrong.
    /// </summary>
    public enum ImportJobState
    {
        /// <summary>
        /// 0 - Job is qued.
        /// </summary>
        Queued,

        /// <summary>
        /// 1 - Job is in the process of starting up.
        /// </summary>
        Startup,

        /// <summary>
        /// 2 - Job was not able to start.
        /// </summary>
        StartupFailed,

        /// <summary>
        /// 3 - Job is in the process of analyzing/loading the source file specified in the job request.
        /// </summary>
        LoadingImportFile,

        /// <summary>
        /// 4 - Job was not able to load the source file specified. Sorry about that.  (Possible no permission, or file access related problems, but not syntax/schema issues)
        /// </summary>
        LoadingImportFileFailed,

        /// <summary>
        /// 5 - Job is in the state of waiting for the client to approve the files contents to be imported in a preview screen.
        /// </summary>
        PreviewFileContent,

        /// <summary>
        /// 6 - Job has been approved by the preview step and continuing to import matching process.
        /// </summary>
        PreviewFileContentApproved,

        /// <summary>
        /// 7 - Job was cancelled during 
        /// </summary>
        PreviewFileContentCancelled,

        /// <summary>
        /// 8
        /// </summary>
        Matching,

        /// <summary>
        /// 9
        /// </summary>
        MatchingFailed,

        /// <summary>
        /// 10
        /// </summary>
        Processing,

        /// <summary>
        /// 11
        /// </summary>
        ProcessingFailed,

        /// <summary>
        /// 12
        /// </summary>
        PreviewMatchResults,

        /// <summary>
        /// 13
        /// </summary>
        PreviewMatchResultsApproved,

        /// <summary>
        /// 14
        /// </summary>
        PreviewMatchResultsCancelled,

        /// <summary>
        /// 15
        /// </summary>
        Committing,

        /// <summary>
        /// 16
        /// </summary>
        CommittingFailed,

        /// <summary>
        /// 17 - Job has been committed without any show-stopping errors.
        /// </summary>
        CommittingSucceeded,

        /// <summary>
        /// 18 - Job was Stopped
        /// </summary>
        Stopped
    }
}
