/*
 * Intercepts calls on a data-error proxy only to capture the proxy itself, which the
 * DelegateDataErrorInfo mix-in reads through a closure whenever it validates. The mix-in handed to
 * the proxy generator is a WeakDataErrorInfo wrapping that delegate.
 */
using System;
using System.ComponentModel;
using Castle.DynamicProxy;
using Meldemex.Core.Reflection;

namespace Meldemex.Core.ProxyGeneration
{
    [Serializable]
    public class DataErrorInfoInterceptor : IDataErrorInfoInterceptor
    {
        private readonly Type _typeToProxy;
        private object _instance;
        private IFastTypeReflector ftReflector;

        public DataErrorInfoInterceptor(IFastTypeReflector ftReflector, Type typeToProxy)
        {
            this.ftReflector = ftReflector;
            _typeToProxy = typeToProxy;

            InternalMixIn = new DelegateDataErrorInfo(ftReflector, typeToProxy, () => _instance);
            MixIn = new WeakDataErrorInfo(InternalMixIn);
        }


        /// <summary>
        /// Keeps the first proxy seen. Until some intercepted call runs, the closure given to the
        /// mix-in returns null.
        /// </summary>
        private void EnsureInitialized(object instance)
        {
            if (_instance != null) { return; }

            _instance = instance;
        }

        public void Intercept(IInvocation invocation)
        {
            EnsureInitialized(invocation.Proxy);
            invocation.Proceed();
        }

        private IRegisterDataErrorInfo InternalMixIn { get; set; }

        public IDataErrorInfo MixIn { get; private set; }
    }
}
