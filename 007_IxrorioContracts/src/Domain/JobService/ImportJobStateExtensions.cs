/*
 * Groups ImportJobState values into named categories, each method testing the state against a
 * fixed set through IsInList. The sets overlap: PreviewFileContentApproved and
 * PreviewMatchResultsApproved are both ready to proceed and in progress. Every wait state and
 * every failed state also appears in IsInWaitOrEndState. A maintainer adding a state must decide
 * its membership in each list.
 */
using Meldemex.Core.Extensions;

namespace Ixrorio.Contracts.Domain.JobService
{
    public static class ImportJobStateExtensions
    {
        public static bool IsReadyToProceed(this ImportJobState state)
        {
            // Queued appears here but not in IsInProgress.
            return state.IsInList(
                ImportJobState.Queued, 
                ImportJobState.PreviewFileContentApproved, 
                ImportJobState.PreviewMatchResultsApproved);
        }

        public static bool IsInProgress(this ImportJobState state)
        {
            return state.IsInList(
                ImportJobState.Startup,
                ImportJobState.LoadingImportFile,
                ImportJobState.PreviewFileContentApproved,
                ImportJobState.Matching,
                ImportJobState.Processing,
                ImportJobState.PreviewMatchResultsApproved,
                ImportJobState.Committing);
        }

        public static bool IsInPreviewAvailableState(this ImportJobState state)
        {
            // Both preview states here also count as wait states.
            return state.IsInList(
                ImportJobState.PreviewFileContent,
                ImportJobState.PreviewMatchResults);
        }

        public static bool IsInWaitState(this ImportJobState state)
        {
            // CommittingSucceeded counts as waiting, not only as an end state.
            return state.IsInList(
                ImportJobState.PreviewFileContent,
                ImportJobState.PreviewMatchResults,
                ImportJobState.CommittingSucceeded);
        }

        public static bool IsInWaitOrEndState(this ImportJobState state)
        {
            // The two Cancelled states appear only here, being neither wait nor failed states.
            return state.IsInList(
                ImportJobState.StartupFailed,
                ImportJobState.LoadingImportFileFailed,
                ImportJobState.PreviewFileContent,
                ImportJobState.PreviewFileContentCancelled,
                ImportJobState.MatchingFailed,
                ImportJobState.ProcessingFailed,
                ImportJobState.PreviewMatchResults,
                ImportJobState.PreviewMatchResultsCancelled,
                ImportJobState.CommittingFailed,
                ImportJobState.CommittingSucceeded,
                ImportJobState.Stopped);
        }

        public static bool IsInFailedState(this ImportJobState state)
        {
            // Stopped is grouped with the failures.
            return state.IsInList(
                ImportJobState.StartupFailed,
                ImportJobState.LoadingImportFileFailed,
                ImportJobState.MatchingFailed,
                ImportJobState.ProcessingFailed,
                ImportJobState.CommittingFailed,
                ImportJobState.Stopped);
        }
    }
}
