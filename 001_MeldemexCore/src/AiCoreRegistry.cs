/*
 * Registers the core services in a configuration container. One type reflector is built and shared
 * by the proxy creator and the container registration. The proxy creator sits on a dynamic module
 * scope whose names and flags come from app settings, and it also backs the activator interceptor.
 * After that come the explicit interface mappings, an alias from IPublishEvents to the event
 * aggregator, and a convention scan of the calling assembly. Configure only delegates to
 * ConfigureImmutables. When saving is enabled, CreateProxyCreator also hooks process exit so the
 * generated assembly is written out.
 */
using System;
using System.Configuration;
using Meldemex.Core.Commands;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Data;
using Meldemex.Core.Eventing;
using Meldemex.Core.Helpers;
using Meldemex.Core.Localization;
using Meldemex.Core.ProxyGeneration;
using Meldemex.Core.Reflection;

namespace Meldemex.Core
{
    public class AiCoreRegistry : IImmutableContainerModule
    {
        public void Configure(IConfigContainer container)
        {
            ConfigureImmutables(container);
        }

        public void ConfigureImmutables(IConfigContainer container)
        {
            var keyGenerator = new FtrKeyGenerator();
            var expressionBuilderAdapter = new ExpressionBuilder();
            // The same reflector instance is passed to the proxy creator and registered as
            // IFastTypeReflector below, so both use one shared reflector and key generator.
            var ftReflector = new FastTypeReflector(keyGenerator, expressionBuilderAdapter);

            var proxyCreator = CreateProxyCreator(ftReflector);
            // The interceptor wraps object activation with the same proxy creator instance that is
            // registered as IProxyCreator two lines below.
            container.SetActivatorInterceptor(new ViewModelActivatorInterceptor(proxyCreator));

            container.Set<IProxyCreator>(proxyCreator);
            container.Set<IFastTypeReflector>(ftReflector);
            container.Set<ILocalizedStrings, LocalizedStrings>(true);
            container.Set<IAssemblyInformationProvider, AssemblyInformationProvider>(true);
            container.Set<IDbCommandCancelReference, DbCommandCancelReference>(true);
            container.Set<ILongRunningCommandReference, LongRunningCommandReference>(true);
            container.Set(typeof(IFactory<>), typeof(Factory<>));
            container.Set(typeof(IStrategyChooser<>), typeof(StrategyChooser<>));
            container.Set(typeof(INewObjectFactory<>), typeof(NewObjectFactory<>));

            container.Set<IAiEventAggregator, AiEventAggregator>(true);
            // The alias points IPublishEvents at the IAiEventAggregator registration made on the
            // line above, rather than at a separate implementation.
            container.SetAlias<IPublishEvents, IAiEventAggregator>();

            // Scanning runs only after every explicit registration in this method has been made.
            var scanner = new Scanner();
            scanner.Scan(container, s =>
            {
                s.TheCallingAssembly();
                s.WithDefaultConvention();
            });
        }

        private static ProxyCreator CreateProxyCreator(IFastTypeReflector ftReflector)
        {
            ProxyCreator proxyCreator = null;

            var manifestName = ConfigurationManager.AppSettings["AiCoreModuleScopeBuilder.DynamicAssemblyManifestFileName"];
            // A missing or empty setting falls back to the built-in name, and the two patterns
            // below work the same way.
            manifestName = string.IsNullOrEmpty(manifestName) ? "AiCore.DynamicAssembly.manifest" : manifestName;

            var assemblyName = ConfigurationManager.AppSettings["AiCoreModuleScopeBuilder.DefaultDynamicAssemblyNamePattern"];
            assemblyName = string.IsNullOrEmpty(assemblyName) ? "AiCore.DynamicAssembly.*" : assemblyName;

            var assemblyFileName = ConfigurationManager.AppSettings["AiCoreModuleScopeBuilder.DefaultDynamicAssemblyFileNamePattern"];
            assemblyFileName = string.IsNullOrEmpty(assemblyFileName) ? "AiCore.DynamicAssembly.*.dll" : assemblyFileName;

            // TryParse fails on a missing or non-boolean value, so anything other than "true" or
            // "false" leaves saving off.
            if (!bool.TryParse(ConfigurationManager.AppSettings["AiCoreModuleScopeBuilder.SaveDynamicAssembly"], out var saveAssembly))
                saveAssembly = false;

            if (!bool.TryParse(ConfigurationManager.AppSettings["AiCoreModuleScopeBuilder.TryLoadDynamicAssemblyFromDisk"], out var tryLoadAssemblyFromDisk))
                tryLoadAssemblyFromDisk = false;

            // Signing defaults to true, unlike the two flags above, so only an explicit "false"
            // turns it off.
            if (!bool.TryParse(ConfigurationManager.AppSettings["AiCoreModuleScopeBuilder.SignDynamicAssembly"], out var signAssembly))
                signAssembly = true;

            var scopeBuilder = new AiCoreModuleScopeBuilder(manifestName, assemblyName, assemblyFileName, tryLoadAssemblyFromDisk, saveAssembly, signAssembly);

            var moduleScope = scopeBuilder.Build();

            proxyCreator = new ProxyCreator(ftReflector, moduleScope);

            //  Normally dynamic assemblies are saved in the Dispose method of the AiCoreModuleScope, but this
            //  doesn't work if an enclosing using block is never disposed. To save in this situation the hook
            //  into the ProcessExit event on the current AppDomain, which (should) always get called when the
            //  process exits.
            if (saveAssembly)
            {
                // The handler captures scopeBuilder and moduleScope, which keeps both reachable
                // until the process exits.
                AppDomain.CurrentDomain.ProcessExit +=
                    (s, args) => scopeBuilder.SaveAssembly(moduleScope);
            }

            return proxyCreator;
        }
    }
}
