/*
 * Resolves one instance or all instances for a RegistryKey, with a caller-supplied
 * IResolutionScope passed in; the Try forms report success through a bool and an out value.
 */
namespace Meldemex.Core.Container
{
    public interface IResolveWithScopeContainer : IContainer
    {
        object ResolveWithScope(IResolutionScope scope, RegistryKey key);
        object[] ResolveAllWithScope(IResolutionScope scope, RegistryKey key);
        bool TryResolveWithScope(IResolutionScope scope, RegistryKey key, out object value);
        bool TryResolveAllWithScope(IResolutionScope scope, RegistryKey key, out object[] values);
    }
}
