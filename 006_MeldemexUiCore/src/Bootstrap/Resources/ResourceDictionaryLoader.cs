namespace Meldemex.Ui.Core.Bootstrap.Resources
{
    using System;
    using Meldemex.Core.Container;
    using Meldemex.Core.Logging;
    using System.Collections;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using Meldemex.Core.Extensions;
    using JetBrains.Annotations;

    /// <summary>
    /// Class ResourceDictionaryLoader.
    /// </summary>
    public class ResourceDictionaryLoader : IResourceDictionaryLoader
    {
        /// <summary>
        /// Conventions used for resource loading.
        /// </summary>
        private readonly IFactory<IResourceConvention> _conventionsFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceDictionaryLoader" /> class.
        /// </summary>
        /// <param name="conventionsFactory">Conventions used for stylesheet loading.</param>
        public ResourceDictionaryLoader(IFactory<IResourceConvention> conventionsFactory)
        {
            _conventionsFactory = conventionsFactory;
        }

        /// <summary>
        /// Loads the resources from the specified assembly.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <param name="exclusions">The exclusions.</param>
        public void LoadResourcesFrom([NotNull] Assembly assembly, string[] exclusions)
        {
            var assemblyName = assembly.GetName().Name;

            // WPF compiles XAML and other resources into "<AssemblyName>.g.resources". Assemblies
            // without that resource are skipped silently.
            var stream = assembly.GetManifestResourceStream(assemblyName + ".g.resources");

            if (stream == null)
            {
                return;
            }

            // Conventions are resolved once per assembly and reused for every entry.
            var conventions = _conventionsFactory.GetAll().ToArray();

            using (var reader = new ResourceReader(stream))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    var resourceKey = (string)entry.Key;
                    // Exclusions match by substring of the upper-cased key, so they must be given
                    // in upper case. For example, "THEMES" skips "themes/generic.baml". A null
                    // exclusions array throws.
                    var resourceKeyupper = resourceKey.ToUpper();
                    if (exclusions.Any(exclusion => resourceKeyupper.Contains(exclusion)))
                        continue;

                    // Every convention that accepts the key is applied, in factory order, so one
                    // entry may be handled by several conventions.
                    foreach (var convention in conventions)
                    {
                        try
                        {
                            if (convention.CanBeAppliedTo(resourceKey))
                            {
                                convention.ApplyConvention(assembly, entry);
                            }
                        }
                        catch (Exception exception)
                        {
                            // A failing convention breaks into an attached debugger and is logged with
                            // only the key and assembly name. Remaining conventions and entries
                            // still run.
                            if (Debugger.IsAttached)
                                Debugger.Break();
                            LoggingMixinListener.LogError(this, "Could not load resource {0} from {1}".FormatWith(entry.Key, assembly.FullName));
                        }
                    }
                }
            }
        }
    }
}
