using Castle.DynamicProxy;

namespace Meldemex.Core.ProxyGeneration
{
    public interface IAutoNotifyPropertyChangedInterceptor : IInterceptor
    {
    }
}
