using System.ComponentModel;
using Castle.DynamicProxy;

namespace Meldemex.Core.ProxyGeneration
{
    public interface IDataErrorInfoInterceptor : IInterceptor
    {
        /// <summary>
        /// The mixin that exposes the validation on the proxy.
        /// </summary>
        IDataErrorInfo MixIn { get; }
    }
}
