/*
 * Creates Castle DynamicProxy class proxies whose extra behaviour is chosen from the auto
 * interfaces the proxied type implements. Each Create call builds new options and interceptors for
 * the type. Change notification adds an interceptor, while dirty tracking and data-error info each
 * add an interceptor plus a mix-in instance that the proxy also exposes. All proxies go through
 * one ProxyGenerator built on an AiCoreProxyBuilder over the given module scope.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Extensions;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Reflection;
using Castle.DynamicProxy;

namespace Meldemex.Core.ProxyGeneration
{
    [ExcludeFromScan]
    public class ProxyCreator : IProxyCreator
    {
        private readonly ProxyGenerator proxyGenerator;
        private readonly AiCoreModuleScope moduleScope;
        private readonly IFastTypeReflector ftReflector;

        /// <summary>
        /// Without a scope, one is built that loads nothing from disk and saves nothing.
        /// </summary>
        public ProxyCreator(IFastTypeReflector ftReflector)
            : this(ftReflector, AiCoreModuleScopeBuilder.GetNoLoadScopeBuilder().Build())
        {
        }

        public ProxyCreator(IFastTypeReflector ftReflector, AiCoreModuleScope moduleScope)
        {
            this.ftReflector = ftReflector;
            this.moduleScope = moduleScope; 
            var builder = new AiCoreProxyBuilder(moduleScope);
            proxyGenerator = new ProxyGenerator(builder); 
        }

        public AiCoreModuleScope ModuleScope
        {
            get { return moduleScope; }
        }

        public object Create(Type typeToProxy, params object[] args)
        {

            // Options are created fresh on each call, because mix-in instances are added per proxy
            // below.
            var proxyOptions = new ProxyGenerationOptions(new AllMethodsHook());
            var interceptors = new List<IInterceptor>();

            //add the interceptors and mixins for the auto interfaces
            //implemented by the type to proxy
            BuildInterceptors(typeToProxy, interceptors, proxyOptions);

            // args go to the proxied type's constructor; the interceptors run in the order they
            // were added.
            return proxyGenerator.CreateClassProxy(typeToProxy, proxyOptions, args, interceptors.ToArray());
        }

        public T Create<T>(params object[] args)
        {
            return (T) Create(typeof (T), args);
        }

        /// <summary>
        /// A type implementing several auto interfaces gets every matching interceptor, in the
        /// order notify, dirty tracking, data-error. The mix-in instances belong to this one proxy.
        /// </summary>
        private void BuildInterceptors(Type typeToProxy, List<IInterceptor> interceptors, ProxyGenerationOptions options)
        {
            if (typeToProxy.IsAssignableTo<IAutoNotifyPropertyChanged>())
            {
                var autoEventInterceptor = new AutoNotifyPropertyChangedCachingInterceptor(typeToProxy);
                interceptors.Add(autoEventInterceptor);
            }

            if (typeToProxy.IsAssignableTo<IAutoTrackDirtyData>())
            {
                var trackDirtyDataInterceptor = new TrackDirtyDataDelegateInterceptor(ftReflector, typeToProxy);
                options.AddMixinInstance(trackDirtyDataInterceptor.MixIn);
                interceptors.Add(trackDirtyDataInterceptor); 
            }

            if (typeToProxy.IsAssignableTo<IAutoDataErrorInfo>())
            {
                var dataErrorInfoInterceptor = new DataErrorInfoInterceptor(ftReflector, typeToProxy);
                options.AddMixinInstance(dataErrorInfoInterceptor.MixIn);
                interceptors.Add(dataErrorInfoInterceptor);
            }
        }
    }
}
