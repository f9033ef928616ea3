namespace Ixrorio.Core.SystemOptions {
    /// <summary>
    /// An option stored once for all users, read with GetGlobalOption.
    /// </summary>
    public interface IGlobalSystemOption : ISystemOption {
    }

    public interface IGlobalSystemOption<T> : ISystemOption<T>, IGlobalSystemOption {
    }
}
