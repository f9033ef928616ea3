/*
 * Declares the capture job execution modes and a start, status and stop service contract taking a
 * log4net logger.
 */
using log4net;

namespace Ixrorio.Contracts.ChangeTracking
{
    public enum MSCDCCaptureJobExecutionMode
    {
        None,
        Inline,
        Continuous
    }

    public interface IChangeTrackingCDCService
    {
        void Start(ILog log);

        bool IsRunning();

        void Stop();
    }
}
