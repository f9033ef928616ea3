namespace Ixrorio.Core.SystemOptions {
    /// <summary>
    /// Interface to define or customize a Ixrorio system option with the specified type.
    /// </summary>
    public interface ISystemOption<T> : ISystemOption {
        /// <summary>
        /// Hides the untyped members with typed ones, and the untyped ones stay reachable through
        /// ISystemOption.
        /// </summary>
        new T Value { get; }
        new T DefaultValue { get; }
    }
}
