/*
 * Declares a status writer that tracks progress as start, max, current and increment percentages.
 * It writes start, end, increment and explicit-percent messages, each taking format arguments.
 */
namespace Ixrorio.Core.Notifications
{
    public interface IProgressStatusWriter : IStatusWriter
    {
        double CurrentPercentage { get; }
        double IncrementAmount { get; }
        double StartPercentage { get; }
        double MaxPercentage { get; }
        void WriteStart(string @event, params object[] formatArgs);
        void WriteEnd(string @event, params object[] formatArgs);
        void WriteIncrement(string message, params object[] formatArgs);
        void WritePercent(string message, double percent, params object[] formatArgs);
        IProgressStatusWriter ResetProgress();
    }
}
