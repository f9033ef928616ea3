using System.Reflection;

namespace Ixrorio.Core.Bootstrapping
{
    public class ApplicationNameResolver : IApplicationNameResolver
    {
        public string GetApplicationName()
        {
            // The entry assembly is null when called from unmanaged code, so the calling assembly
            // is used instead.
            var entryAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
            var product = entryAssembly.GetName().Name + " v" + entryAssembly.GetName().Version;
            return product;
        }
    }
}
