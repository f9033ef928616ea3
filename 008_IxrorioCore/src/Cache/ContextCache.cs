/*
 * Concurrent per-type instance store. Entries are keyed by typeof(T).ToString(), so it holds at
 * most one value per type argument, and Set<Base>(derived) files the object under the base type.
 */
using System;
using System.Collections.Concurrent;
using Meldemex.Core.Collections;

namespace Ixrorio.Core.Cache
{
    public abstract class ContextCache : IContextCache
    {
        private readonly ConcurrentDictionary<string, object> _contextCache = new ConcurrentDictionary<string, object>();

        public T Get<T>()
        {
            // Throws KeyNotFoundException when nothing is stored for T; TryGet and Has avoid that.
            return (T)_contextCache[typeof(T).ToString()];
        }

        public void Set<T>(T instance)
        {
            _contextCache[typeof(T).ToString()] = instance;
        }

        public bool Has<T>()
        {
            return _contextCache.ContainsKey(typeof(T).ToString());
        }

        public T GetOrAdd<T>(T instance)
        {
            return (T)_contextCache.GetOrAdd(typeof(T).ToString(), instance);
        }

        public T GetOrAdd<T>(Func<T> valueFactory)
        {
            // ConcurrentDictionary may run the factory more than once under contention, but only
            // one result is stored and returned to all callers.
            return (T)_contextCache.GetOrAdd(typeof(T).ToString(), k => valueFactory());
        }

        public bool TryGet<T>(out T value)
        {
            bool res = _contextCache.TryGetValue(typeof(T).ToString(), out object val);
            value = res ? (T)val : default;
            return res;
        }
    }
}
