namespace Ixrorio.Core.Tasks {
    /// <summary>
    /// Marks a command that an ILongRunningTask runs.
    /// </summary>
    public interface ILongRunningTaskCommand {
    }
}
