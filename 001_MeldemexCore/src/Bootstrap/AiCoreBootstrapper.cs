/*
 * Builds the root container: InitInternal creates an ImmutableContainer, registers the assembly
 * list and type resolver, applies configuration overrides and scans every supplied assembly for
 * settings and modules, while log4net is set up on a separate task. Initialize then resolves any
 * IImmutableContainerModuleInitializer instances and runs them before returning the container.
 * InitializeAsync runs the same sequence on the thread pool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Meldemex.Core.Assemblies;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Localization;
using Meldemex.Core.Reflection;
using Meldemex.Core.Settings;
using Meldemex.Core.Threading;
using log4net.Config;
using log4net.Repository.Hierarchy;

namespace Meldemex.Core.Bootstrap
{
    public class AiCoreBootstrapper : IAiCoreBootstrapper
    {
        public IFreezableConfigContainer Initialize(
            IEnumerable<Assembly> assemblies,
            Action<IConfigContainer> configOverrides,
            Action<IScanConfig> allAssembliesScanConfig)
        {
            IFreezableConfigContainer result = InitInternal(assemblies, configOverrides, allAssembliesScanConfig);

            // Zero or one initializer is handled inline, so ITaskProcessor is resolved only for
            // concurrent work; for example, three initializers start three tasks and the call
            // blocks until all of them finish.
            IImmutableContainerModuleInitializer[] immutableInitializers;
            if (!result.TryGetAll(out immutableInitializers))
                return result;
            if (immutableInitializers.Length == 0)
                return result;

            if (immutableInitializers.Length == 1)
            {
                immutableInitializers[0].InitializeImmutables();
                return result;
            }

            var taskProcessor = result.Get<ITaskProcessor>();
            var immutableTasks = immutableInitializers
                .Select(x => x.InitializeImmutablesAsync())
                .ToArray();
            taskProcessor.WaitAll(immutableTasks);

            return result;
        }

        public class NullLocalizedStringsResourceManagerProvider : ILocalizedStringsResourceManagerProvider
        {
            public System.Resources.ResourceManager GetResourceManager()
            {
                // A new ResourceManager is built on every call, using this bootstrapper type's
                // full name and assembly as the resource base.
                return new System.Resources.ResourceManager(typeof(AiCoreBootstrapper));
            }
        }

        public Task<IFreezableConfigContainer> InitializeAsync(
            IEnumerable<Assembly> assemblies, 
            Action<IConfigContainer> configOverrides, 
            Action<IScanConfig> allAssembliesScanConfig)
        {
            return Task.Run(() => Initialize(assemblies, configOverrides, allAssembliesScanConfig));
        }

        private IFreezableConfigContainer InitInternal(
            IEnumerable<Assembly> assemblies,
            Action<IConfigContainer> configOverrides,
            Action<IScanConfig> allAssembliesScanConfig)
        {
            // The sequence is materialised once because it is enumerated twice, by
            // WellKnownAssembliesProvider and by the scan loop.
            assemblies = assemblies.ToArray();
            // Logging setup is started and not awaited, so it runs alongside container
            // construction.
            Task.Factory.StartNew(ConfigLog4Net);

            ImmutableContainer result = new ImmutableContainer(new FastTypeReflector(), null);
            var wellKnownAssemblies = new WellKnownAssembliesProvider(assemblies);
            result.Set<IWellKnownAssembliesProvider>(wellKnownAssemblies);
            result.Set<IWellKnownTypeResolver, WellKnownTypeResolver>(true);

            // Overrides run before scanning; when a caller supplies its own, this fallback
            // resource provider is not registered at all.
            if (configOverrides == null) configOverrides = x => x.Set<ILocalizedStringsResourceManagerProvider, NullLocalizedStringsResourceManagerProvider>();
            configOverrides(result);

            if (allAssembliesScanConfig == null) allAssembliesScanConfig = s => { };

            var scanner = new Scanner();
            foreach (var assembly in assemblies)
                scanner.Scan(
                    result,
                    sc =>
                        {
                            sc.Assembly(assembly);
                            sc.AddAllTypesOf<IApplicationSetting>();
                            allAssembliesScanConfig(sc);
                            // Each scan is limited to one assembly; the caller's scan options are
                            // applied after the IApplicationSetting rule and before module
                            // discovery.
                            sc.LookForModules();
                        });

            return result;
        }

        private void ConfigLog4Net()
        {
            const string analyticsLogLevelName = "Analytic";
            var analyticalLogLevel = new log4net.Core.Level(20000, analyticsLogLevelName);
            // The custom level is added to the repository before the file is read, so the
            // configuration can refer to it by name; ConfigureAndWatch also reloads log4net.config
            // when the file changes.
            log4net.LogManager.GetRepository().LevelMap.Add(analyticalLogLevel);
            XmlConfigurator.ConfigureAndWatch(
                new FileInfo(
                    Path.Combine(
                        AppDomain.CurrentDomain.BaseDirectory,
                        "log4net.config")));
        }
    }
}
