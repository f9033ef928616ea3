/*
 * Contract for a task that is started with a command and then polled for progress, status and
 * message.
 */
using Meldemex.Core.Commands;

namespace Ixrorio.Core.Tasks {
    /// <summary>
    /// The in modifier makes T contravariant, so a task that takes a base command type can stand in
    /// for one that takes a derived command type.
    /// </summary>
    public interface ILongRunningTask<in T> where T : ILongRunningTaskCommand {
        void Start(T command);

        int GetProgress();

        LongRunningCommandStatus GetStatus();

        string GetMessage();
    }
}
