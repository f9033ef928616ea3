namespace Ixrorio.Core.SystemOptions {
    /// <summary>
    /// An option stored for each user, read with GetUserOption.
    /// </summary>
    public interface IUserSystemOption : ISystemOption {
    }

    public interface IUserSystemOption<T> : ISystemOption<T>, IUserSystemOption {
    }
}
