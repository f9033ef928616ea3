/*
 * Wraps the platform's network-deployment API to check for and download application updates,
 * reporting each step through UpdateManagerStatus with a header, an optional message and a
 * percentage. CheckForUpdate and ApplyUpdate each attach handlers to the current deployment's
 * events and start the asynchronous operation. The handlers turn the results into status events
 * and record IsNewUpdateAvailable and AvailableVersion. Every outcome that ends an operation
 * reports 100 and sets the ManualResetEvent the caller passed in, while progress reports leave it
 * unset.
 */
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;
using Ixrorio.DataViewer.Domain;
using System;
using System.ComponentModel;
using System.Deployment.Application;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Ixrorio.DataViewer.Update
{
    [ExcludeFromScan]
    public class UpdateManager : IUpdateManager
    {
        /// <summary>
        /// Byte size from the last successful check, used only to print the download size in
        /// kilobytes.
        /// </summary>
        private long _sizeOfUpdate;
        /// <summary>
        /// Owned by the caller and only ever Set here, never reset, so after one operation
        /// finishes, later waits on it return at once unless the caller resets it.
        /// </summary>
        private readonly ManualResetEvent _updateFinishedEvent;

        public event UpdateEventHandler UpdateManagerStatus;

        private void UpdateHandler(string header, string message, int percentageComplete,
            bool isApplicationUpdateFinished)
        {
            // The handler list is copied to a local before the null check, so a listener removed
            // on another thread between the check and the call cannot cause a null invocation.
            UpdateEventHandler updateStatusMessages = UpdateManagerStatus;
            if (updateStatusMessages != null)
            {
                updateStatusMessages(this, new UpdateEventArgs(header, message, percentageComplete));
            }
            // Set only after listeners have received the final message, so a waiter wakes once the
            // last status has been published.
            if (isApplicationUpdateFinished)
            {
                _updateFinishedEvent.Set();
            }
        }

        public bool IsNewUpdateAvailable { get; private set; }

        public string AvailableVersion { get; private set; }

        public UpdateManager(ManualResetEvent updateFinishedEvent)
        {
            _updateFinishedEvent = updateFinishedEvent;
        }

        public void CheckForUpdate()
        {
            // If the app was not started through network deployment there is nothing to query, so
            // the operation ends at once with a finished message.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                UpdateHandler("Checking for Update...", "Starting {0}.".FormatWith(DateTime.Now), 0, false);
                ApplicationDeployment currentDeployment = ApplicationDeployment.CurrentDeployment;
                // Handlers are attached before the asynchronous call starts, so its completion
                // cannot be missed.
                currentDeployment.CheckForUpdateCompleted += CheckForUpdateCompleted;
                currentDeployment.CheckForUpdateProgressChanged += CheckForUpdateProgressChanged;
                try
                {
                    // Starting can throw InvalidOperationException; the catch reports a finished
                    // failure and detaches the handlers just added.
                    currentDeployment.CheckForUpdateAsync();
                }
                catch (InvalidOperationException)
                {
                    UpdateHandler("Failed to check for update.", null, 100, true);
                    currentDeployment.CheckForUpdateCompleted -= CheckForUpdateCompleted;
                    currentDeployment.CheckForUpdateProgressChanged -= CheckForUpdateProgressChanged;
                }
            }
            else
            {
                UpdateHandler("Application is not network deployed.", null, 100, true);
            }
        }

        public void ApplyUpdate()
        {
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                UpdateHandler("Application Download...", "Starting {0}.".FormatWith(DateTime.Now), 0, false);
                ApplicationDeployment currentDeployment = ApplicationDeployment.CurrentDeployment;
                currentDeployment.UpdateCompleted += BeginUpdateCompleted;
                currentDeployment.UpdateProgressChanged += BeginUpdateProgressChanged;
                try
                {
                    currentDeployment.UpdateAsync();
                }
                catch (InvalidOperationException)
                {
                    UpdateHandler("Failed to update.", null, 100, true);
                    currentDeployment.UpdateCompleted -= BeginUpdateCompleted;
                    currentDeployment.UpdateProgressChanged -= BeginUpdateProgressChanged;
                }
            }
            else
            {
                UpdateHandler("Application is not network deployed.", null, 100, true);
            }
        }

        private void CheckForUpdateProgressChanged(object sender, DeploymentProgressChangedEventArgs e)
        {
            // GetProgressString names what is being fetched, for example "Checking application
            // files for updates...".
            UpdateHandler(string.Format("Checking {0} for updates...", GetProgressString(e.State)), null,
                e.ProgressPercentage, false);
        }

        private void CheckForUpdateCompleted(object sender, CheckForUpdateCompletedEventArgs e)
        {
            // Cancellation and Error are checked first because reading the result properties of a
            // cancelled or failed check throws.
            if (e.Cancelled)
            {
                UpdateHandler(string.Format("The update of {0} was cancelled.", Constants.AppName), null, 100, true);
            }
            else
            {
                if (e.Error != null)
                {
                    UpdateHandler(string.Format("Could not retrieve new version."), null, 100, true);
                }
                else
                {
                    if (e.UpdateAvailable)
                    {
                        _sizeOfUpdate = e.UpdateSizeBytes;
                        IsNewUpdateAvailable = true;
                        AvailableVersion = e.AvailableVersion.ToString();
                        // Size is shown in whole kilobytes by integer division, so 2,560,000 bytes
                        // gives 2500K.
                        UpdateHandler(
                            string.Format("Version {0} is available (Download size: {1:D}K).", e.AvailableVersion,
                                _sizeOfUpdate/1024), "Download update or skip it?", 100, true);
                    }
                    else
                    {
                        UpdateHandler(string.Format("The application is up to date. ({0})", DateTime.Now), null, 100, true);
                    }
                }
            }
        }

        private void BeginUpdateProgressChanged(object sender, DeploymentProgressChangedEventArgs e)
        {
            // Both counts are truncated to kilobytes, so 1,536 of 10,240 bytes reads "Downloading
            // 1K out of 10K...".
            UpdateHandler(string.Format("Downloading {0:D}K out of {1:D}K...", e.BytesCompleted/1024, e.BytesTotal/1024),
                null, e.ProgressPercentage, false);
        }

        private void BeginUpdateCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                UpdateHandler(string.Format("The update of {0}'s latest version was cancelled.", Constants.AppName), null,
                    100, true);
            }
            else
            {
                if (e.Error != null)
                {
                    UpdateHandler("Could not install the latest version.", null, 100, true);
                }
                else
                {
                    IsNewUpdateAvailable = true;
                    UpdateHandler("The update was successful", "The update will be applied when the application restarts.",
                        100, true);
                }
            }
        }

        /// <summary>
        /// Any state other than the two named ones falls through to "deployment manifest".
        /// </summary>
        private static string GetProgressString(DeploymentProgressState state)
        {
            if (state == DeploymentProgressState.DownloadingApplicationFiles)
            {
                return "application files";
            }
            if (state == DeploymentProgressState.DownloadingApplicationInformation)
            {
                return "application manifest";
            }
            return "deployment manifest";
        }
    }
}
