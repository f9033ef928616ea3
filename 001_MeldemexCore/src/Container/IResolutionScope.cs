using Meldemex.Core.Container.Activators;

namespace Meldemex.Core.Container
{
    /// <summary>
    /// Track object resolutions as building object graphs
    /// </summary>
    public interface IResolutionScope : IScope
    {
        /// <summary>
        /// Resolves through this scope so the instances created while building one object graph are
        /// recorded.
        /// </summary>
        object Resolve(RegistryKey requestKey, IActivator activator);
        /// <summary>
        /// Holds every instance created in this resolution scope.
        /// </summary>
        ObjectInstanceCacheItem[] InstancesCreated { get; }
    }
}
