/*
 * A DefaultProxyBuilder over a caller-supplied ModuleScope that adds no behavior of its own.
 */
using Castle.DynamicProxy;
using Castle.DynamicProxy.Generators;

namespace Meldemex.Core.ProxyGeneration
{
    public class AiCoreProxyBuilder : DefaultProxyBuilder
    {
        public AiCoreProxyBuilder(ModuleScope moduleScope)
            : base(moduleScope)
        {
        }
    }
}
