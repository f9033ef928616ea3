/*
 * Stores one object per type, safely across threads, keyed by the static type argument. Each entry
 * holds either a fixed instance or a factory. Set replaces any earlier entry, and Get throws
 * AiException for a type that was never set.
 */
using System;
using System.Collections.Concurrent;

namespace Meldemex.Core.Data
{
    public class ObjectContext : IObjectContext
    {
        private readonly ConcurrentDictionary<Type, Reg> _cache = new ConcurrentDictionary<Type, Reg>();
        private class Reg
        {
            private readonly Func<object> _getFunc;
            private readonly object _instance;

            public Reg(object instance)
            {
                _instance = instance;
            }

            public Reg(Func<object> getFunc)
            {
                _getFunc = getFunc;
            }

            public object Get()
            {
                // A factory entry runs on every Get, so each call may return a different object.
                return _instance ?? _getFunc?.Invoke();
            }
        }

        public T Get<T>()
        {
            Reg sp;
            var type = typeof(T);
            if (!_cache.TryGetValue(type, out sp))
            {
                throw new AiException("Could not get '{0}'.", type);
            }
            // Set<Base>(derived) is stored under Base, so Get<Derived> does not find it.
            return (T)sp.Get();
        }

        public void Set<T>(T instance)
        {
            var reg = new Reg(instance);
            var type = typeof(T);
            _cache.AddOrUpdate(type, reg, (t, r) => reg);
        }

        public void Set<T>(Func<T> instanceFunc)
        {
            var reg = new Reg(() => instanceFunc());
            var type = typeof(T);
            _cache.AddOrUpdate(type, reg, (t, r) => reg);
        }

        public T GetOrAdd<T>(Func<T> create)
        {
            // Under a race, create may run more than once, but only one result is stored and
            // reused afterwards.
            return (T) _cache.GetOrAdd(typeof (T), t => new Reg(create())).Get();
        }
    }
}
