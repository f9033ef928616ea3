/*
 * Memoizes a function: the indexer returns the stored result for a key, or computes it once with
 * the supplied function and stores it. ContainsKey, RemoveKey and Clear act only on stored
 * results. GetCurrentCache hands out the live dictionary, so edits to it change what the indexer
 * returns.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Core.Excel
{
    public class AutoCache<T1, T2> where T1 : IEquatable<T1>
    {
        private readonly IDictionary<T1, T2> _cache;
        private readonly Func<T1, T2> _getT2Function;

        public AutoCache(Func<T1, T2> getT2Function)
        {
            _getT2Function = getT2Function;
            _cache = new Dictionary<T1, T2>();
        }

        public T2 this[T1 key]
        {
            get
            {
                if (!_cache.TryGetValue(key, out var result))
                {
                    // If the function throws, nothing is stored, so the next lookup for that key
                    // calls the function again.
                    result = _getT2Function(key);
                    _cache.Add(key, result);
                }

                return result;
            }
        }

        public void Clear()
        {
            _cache.Clear();
        }

        public bool ContainsKey(T1 key)
        {
            return _cache.ContainsKey(key);
        }

        public IDictionary<T1, T2> GetCurrentCache()
        {
            return _cache;
        }

        public void RemoveKey(T1 key)
        {
            _cache.Remove(key);
        }
    }
}
