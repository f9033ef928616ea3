/*
 * Applies the Aspose.Cells license from an embedded resource, then builds the container through
 * AiCoreBootstrapper, all inside one thread-pool task.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container;
using Aspose.Cells;

namespace Ixrorio.Core.Bootstrapping
{
    public class IxrorioCoreBootstrapper : IIxrorioCoreBootstrapper
    {
        public IFreezableConfigContainer Initialize(IEnumerable<Assembly> assemblies, Action<IConfigContainer> configOverrides)
        {
            // Blocks until the task finishes; a failure inside surfaces as an AggregateException
            // from Wait.
            var task = InitializeAsync(assemblies, configOverrides);
            task.Wait();
            return task.Result;
        }

        public Task<IFreezableConfigContainer> InitializeAsync(IEnumerable<Assembly> assemblies, Action<IConfigContainer> configOverrides)
        {
            var task = Task.Run(() =>
            {
                // The license is set first, so it is in place before container construction
                // starts.
                AsposeLicenseApplier.ApplyAsposeLicense();

                var bootstrapper = new AiCoreBootstrapper();

                // No extra options are applied: the third argument is an empty callback.
                var container = bootstrapper.Initialize(assemblies, configOverrides, o => { });
                return container;
            });
            return task;
        }

        public static class AsposeLicenseApplier
        {
            public static void ApplyAsposeLicense()
            {
                // The resource name must match the embedded file's manifest name, namespace prefix
                // included.
                using (var stream = typeof(IxrorioCoreBootstrapper.AsposeLicenseApplier).Assembly.GetManifestResourceStream("Ixrorio.Core.Aspose.Cells.lic"))
                {
                    new License().SetLicense(stream);
                }
            }
        }
    }
}
