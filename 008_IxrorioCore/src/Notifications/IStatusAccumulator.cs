/*
 * Declares status collection that can be started, stopped, read back as one string and cleared.
 */
namespace Ixrorio.Core.Notifications
{
    public interface IStatusAccumulator
    {
        void StartAccumulating();
        void StopAccumulating();
        string GetStatusLog();
        void Clear();
        bool IsDisposed();
    }
}
