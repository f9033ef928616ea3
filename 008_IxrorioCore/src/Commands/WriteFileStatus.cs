namespace Ixrorio.Core.Commands {
    /// <summary>
    /// Same members as Ixrorio.Core.IO.WriteFileStatus, but a separate type; values need a cast between
    /// them.
    /// </summary>
    public enum WriteFileStatus {
        Successful,
        Error
    }
}
