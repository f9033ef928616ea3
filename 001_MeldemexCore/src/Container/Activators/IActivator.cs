/*
 * Creates cached instances for registry keys within a resolution scope.
 */
namespace Meldemex.Core.Container.Activators
{
    public interface IActivator
    {
        RegistryKey Key { get; }
        ObjectInstanceCacheItem Activate(RegistryKey requestKey, IResolutionScope context);
    }
}
