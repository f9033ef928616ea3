/*
 * Builds an AiCoreModuleScope over Castle DynamicProxy, with settings for naming, signing, saving
 * and reloading dynamic assemblies. SaveAssembly writes a built scope to disk, and
 * TryDeleteSavedAssemblies reports whether cleanup succeeded.
 */
using Castle.Core;
using Castle.DynamicProxy;
using Castle.DynamicProxy.Contributors;

namespace Meldemex.Core.ProxyGeneration
{
    public interface IAiCoreModuleScopeBuilder
    {
        string DynamicAssemblyNamePattern { get; }
        string DynamicAssemblyFileNamePattern { get; }
        bool TryLoadAssembliesFromDisk { get; }
        bool SaveDynamicAssemblies { get; }
        bool SignDynamicAssemblies { get; }
        string DynamicAssemblyManifestFileName { get; set; }

        AiCoreModuleScope Build();
        void SaveAssembly(AiCoreModuleScope moduleScope);
        bool TryDeleteSavedAssemblies();
    }
}
