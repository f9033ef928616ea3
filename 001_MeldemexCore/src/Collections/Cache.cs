/*
 * Keeps a value per key together with a freshness flag: Update stores a value and marks it fresh,
 * Expire marks it stale without dropping it, and callers check IsFresh before deciding whether
 * Get's value can be reused.
 */
using System.Collections.Generic;

namespace Meldemex.Core.Collections
{
    public class Cache<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> _cache = new Dictionary<TKey, TValue>();
        /// <summary>
        /// Has the same key set as _cache, since Update and Remove change both together; IsFresh
        /// indexes it after checking _cache only.
        /// </summary>
        private readonly Dictionary<TKey, bool> _cacheValid = new Dictionary<TKey, bool>();

        public bool IsFresh(TKey key)
        {
            if (!_cache.ContainsKey(key)) return false;
            return _cacheValid[key];
        }

        public TValue Get(TKey key)
        {
            return _cache[key];
        }

        public void Update(TKey key, TValue value)
        {
            if (!_cache.ContainsKey(key))
            {
                _cache.Add(key, value);
                _cacheValid.Add(key, true);
            }
            else
            {
                _cache[key] = value;
                _cacheValid[key] = true;
            }
        }

        public void Expire(TKey key)
        {
            if (!_cache.ContainsKey(key)) return;
            
            _cacheValid[key] = false;
        }

        public void Remove(TKey key)
        {
            _cache.Remove(key);
            _cacheValid.Remove(key);
        }
    }
}
