/*
 * Memoizes one value per key; when threads race, addFunc may run more than once for a key, yet one
 * stored result wins.
 */
using System;
using System.Collections.Concurrent;

namespace Meldemex.Core.Collections
{
    public class OneKeyCache<TK1, T>
    {
        #region Fields

        private readonly ConcurrentDictionary<TK1, T> _cache = new ConcurrentDictionary<TK1, T>();

        #endregion

        #region Public Methods

        public T GetOrAdd(TK1 key1, Func<TK1, T> addFunc)
        {
            return _cache.GetOrAdd(key1, addFunc);
        }

        #endregion
    }
}
