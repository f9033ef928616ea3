/*
 * Declares update states and an update manager that checks for, reports and applies an available
 * version, raising status events.
 */
namespace Ixrorio.DataViewer.Update
{
    public enum UpdateState
    {
        CheckForUpdate,
        DownloadUpdate
    }

    public delegate void UpdateEventHandler(object sender, UpdateEventArgs e);

    public interface IUpdateManager
    {
        event UpdateEventHandler UpdateManagerStatus;
        bool IsNewUpdateAvailable { get; }
        string AvailableVersion { get; }

        void CheckForUpdate();
        void ApplyUpdate();
    }
}
