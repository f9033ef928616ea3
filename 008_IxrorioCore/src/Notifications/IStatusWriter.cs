/*
 * Declares writing a formatted status message and exposing the current callback registrations.
 */
namespace Ixrorio.Core.Notifications
{
    public interface IStatusWriter
    {
        IStatusWriterToken[] StatusRegistrations { get; }
        void Write(string message, params object[] formatArgs);
    }
}
