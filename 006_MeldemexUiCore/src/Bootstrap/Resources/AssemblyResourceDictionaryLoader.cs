namespace Meldemex.Ui.Core.Bootstrap.Resources
{
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Class AssemblyResourceDictionaryLoader.
    /// </summary>
    public class AssemblyResourceDictionaryLoader : IAssemblyResourceDictionaryLoader
    {
        /// <summary>
        /// The resource dictionary loader
        /// </summary>
        private readonly IResourceDictionaryLoader _resourceDictionaryLoader;

        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyResourceDictionaryLoader" /> class.
        /// </summary>
        /// <param name="resourceDictionaryLoader">The resource dictionary loader.</param>
        public AssemblyResourceDictionaryLoader(IResourceDictionaryLoader resourceDictionaryLoader)
        {
            _resourceDictionaryLoader = resourceDictionaryLoader;
        }

        /// <summary>
        /// Loads the resources from assemblies.
        /// </summary>
        /// <param name="assemblies">The assemblies.</param>
        /// <param name="exclusions">The exclusions.</param>
        public void LoadResourcesFrom(IEnumerable<Assembly> assemblies, string[] exclusions)
        {
            // Assemblies are processed in the order given, each with the same exclusions. An
            // exception escaping for one assembly stops the ones after it.
            foreach (var assembly in assemblies)
            {
                _resourceDictionaryLoader.LoadResourcesFrom(assembly, exclusions);
            }
        }
    }
}
