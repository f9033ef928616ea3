namespace Meldemex.Core.Container
{
    /// <summary>
    /// The underlying ImmutableContainer can be altered in-place
    /// </summary>
    public interface IFreezableConfigContainer : IImmutableContainer, IConfigContainer
    {
        /// <summary>
        /// Removes mutable modules so the container can be reconfigured without rebuilding its
        /// immutable part.
        /// </summary>
        void RemoveMutableModule<T>() where T : IMutableContainerModule, new();
        void RemoveMutableModule(IMutableContainerModule module);
        void RemoveMutableModules(System.Func<IMutableContainerModule, bool> filter);
    }
}
