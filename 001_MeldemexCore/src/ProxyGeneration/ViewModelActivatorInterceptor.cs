/*
 * An activator hook that builds proxies through IProxyCreator for any type implementing
 * IAutoNotifyPropertyChanged, passing the already resolved constructor arguments instead of
 * constructing the type directly.
 */
using System;
using Meldemex.Core.Container;

namespace Meldemex.Core.ProxyGeneration
{
    public class ViewModelActivatorInterceptor : IActivatorInterceptor
    {
        private readonly IProxyCreator _proxyCreator;

        public ViewModelActivatorInterceptor(IProxyCreator proxyCreator)
        {
            _proxyCreator = proxyCreator;
        }

        public object Process(Type type, object[] resolvedParams)
        {
            return _proxyCreator.Create(type, resolvedParams);
        }

        public bool MatchesType(Type type)
        {
            return typeof(IAutoNotifyPropertyChanged).IsAssignableFrom(type);
        }
    }
}
