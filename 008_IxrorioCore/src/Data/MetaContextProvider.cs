using System;
using System.Collections.Concurrent;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Ixrorio.Core.DataContext;

namespace Ixrorio.Core.Data
{
    /// <summary>
    /// The meta context cache of one client container: one object context per cache key, filled by
    /// that key's initializers when it is first asked for. Expiring a key drops its context and the
    /// contexts of the keys that depend on it, so they are built again on the next request.
    /// </summary>
    public class MetaContextProvider : IMetaContextProvider
    {
        private readonly IContainer _container;
        private readonly ConcurrentDictionary<CacheKey, Lazy<IObjectContext>> _contexts = new ConcurrentDictionary<CacheKey, Lazy<IObjectContext>>();

        public MetaContextProvider(IContainer container)
        {
            _container = container;
        }

        public IObjectContext GetMetaContext(CacheKey cacheKey)
        {
            return _contexts.GetOrAdd(cacheKey, key => new Lazy<IObjectContext>(() => CreateMetaContext(key))).Value;
        }

        public void ExpireMetaContext(CacheKey cacheKey)
        {
            foreach (var key in cacheKey.GetKeysThatDependsOnMe())
                _contexts.TryRemove(key, out _);
        }

        public T GetOrAdd<T>(CacheKey cacheKey, Func<IContainer, T> create)
        {
            return GetMetaContext(cacheKey).GetOrAdd(() => create(_container));
        }

        private IObjectContext CreateMetaContext(CacheKey cacheKey)
        {
            var context = new ObjectContext();
            _container.TryGetAll(out IMetaContextInitializer[] initializers);
            foreach (var initializer in initializers.Where(x => x.CacheKey == cacheKey))
                initializer.Initialize(context);
            return context;
        }
    }
}
