/*
 * Wraps an IScope and remembers resolved instances for a fixed set of types, while every other
 * request goes straight to the wrapped scope. FacilityCode and IEnumerable<FacilityCode> are
 * always in that set. The constructor seeds them from the supplied codes, so while fresh they are
 * answered without asking the scope. Get, Get<T>, TryGet and GetAll<T> share _cache, and
 * GetAll(Type) and TryGetAll share _allCache. A stale or missing entry falls through to the scope,
 * and the new result overwrites the entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Scope
{
    public class CachingExpressionScope : IExpressionScope
    {
        private readonly IScope _scope;
        private readonly HashSet<Type> _cachableTypes;
        /// <summary>
        /// Keyed by the requested type, or by T[] for GetAll&lt;T&gt;, so an array result never
        /// overwrites a single instance stored under T.
        /// </summary>
        private readonly Cache<Type, object> _cache = new Cache<Type, object>();
        /// <summary>
        /// Holds object[] results keyed by the element type itself, which lets them coexist with a
        /// single-instance entry for the same type in _cache.
        /// </summary>
        private readonly Cache<Type, object> _allCache = new Cache<Type, object>();

        public CachingExpressionScope(IScope scope, IEnumerable<FacilityCode> facilityCodes, IEnumerable<Type> cachableTypes)
        {
            _scope = scope;
            DisplayName = scope.DisplayName;
            // The FacilityCode types are added after the caller's types, so they are cachable even
            // if the caller omits them; duplicates collapse in the set.
            var types = new HashSet<Type>(cachableTypes) {typeof (FacilityCode), typeof (IEnumerable<FacilityCode>)};
            _cachableTypes = types;
            
            // With no facility codes, the single entry holds FacilityCode's default value. The
            // sequence is stored as given, not materialized, so a lazy sequence is enumerated
            // again by every reader.
            _cache.Update(typeof(FacilityCode), facilityCodes.FirstOrDefault());
            _cache.Update(typeof(IEnumerable<FacilityCode>), facilityCodes);
        }

        public string DisplayName { get; private set; }

        public T Get<T>()
        {
            var type = typeof (T);
            var isCachable = _cachableTypes.Contains(type);

            if (isCachable && _cache.IsFresh(type))
                return (T) _cache.Get(type);

            var item = _scope.Get<T>();

            if (isCachable)
            {
                _cache.Update(type, item);
            }

            return item;
        }

        public object Get(Type type)
        {
            var isCachable = _cachableTypes.Contains(type);

            if (isCachable && _cache.IsFresh(type))
                return _cache.Get(type);

            var item = _scope.Get(type);

            if (isCachable)
            {
                _cache.Update(type, item);
            }

            return item;

        }

        public T[] GetAll<T>()
        {
            var type = typeof (T[]);
            // Because the key is T[], GetAll<Foo> is cached only when typeof(Foo[]) is in the
            // cachable set, whereas GetAll(typeof(Foo)) checks Foo itself.
            var isCachable = _cachableTypes.Contains(type);

            if (isCachable && _cache.IsFresh(type))
            {
                return (T[])_cache.Get(type);
            }

            var items = _scope.GetAll<T>();

            if (isCachable)
            {
                _cache.Update(type, items);
            }

            return items;
        }

        public object[] GetAll(Type type)
        {
            var isCachable = _cachableTypes.Contains(type);

            if (isCachable && _allCache.IsFresh(type))
            {
                return (object[]) _allCache.Get(type);
            }

            var items = _scope.GetAll(type);

            if (isCachable)
            {
                _allCache.Update(type, items);
            }

            return items;
        }

        public bool TryGet(Type pluginType, out object instance)
        {
            var isCachable = _cachableTypes.Contains(pluginType);
            // Shares _cache with Get and Get<T>, so an instance cached by either is returned here
            // as a success.
            if (isCachable && _cache.IsFresh(pluginType))
            {
                instance = _cache.Get(pluginType);
                return true;
            }

            var success = _scope.TryGet(pluginType, out instance);

            // A failed lookup returns before caching, so a miss is never stored and the next call
            // asks the scope again.
            if (!success) return false;

            if (isCachable)
            {
                _cache.Update(pluginType, instance);
            }

            return success;
        }

        public bool TryGetAll(Type pluginType, out object[] instances)
        {
            // Shares keys with GetAll(Type), so a value cached by one call is returned by the
            // other for the same type.
            var isCachable = _cachableTypes.Contains(pluginType);
            if (isCachable && _allCache.IsFresh(pluginType))
            {
                instances = (object[])_allCache.Get(pluginType);
                return true;
            }

            var success = _scope.TryGetAll(pluginType, out instances);

            if (!success) return false;

            if (isCachable)
            {
                _allCache.Update(pluginType, instances);
            }

            return success;
        }
    }
}
