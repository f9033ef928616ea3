using System;
using System.Collections.Generic;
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
        private readonly Dictionary<CacheKey, IObjectContext> _contexts = new Dictionary<CacheKey, IObjectContext>();

        public MetaContextProvider(IContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// A context is kept only once its initializers have run through, so a failed one is tried
        /// again on the next request.
        /// </summary>
        public IObjectContext GetMetaContext(CacheKey cacheKey)
        {
            lock (_contexts)
            {
                if (!_contexts.TryGetValue(cacheKey, out var context))
                    _contexts.Add(cacheKey, context = CreateMetaContext(cacheKey));
                return context;
            }
        }

        public void ExpireMetaContext(CacheKey cacheKey)
        {
            lock (_contexts)
                foreach (var key in cacheKey.GetKeysThatDependsOnMe())
                    _contexts.Remove(key);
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
