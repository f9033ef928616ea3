/*
 * Keeps one lazily built value: all calls share one private key, so the first stored result is
 * returned thereafter, though racing calls may each run addFunc.
 */
using System;
using System.Collections.Concurrent;

namespace Meldemex.Core.Collections
{
    public class SingleValueCache<T>
    {
        #region Fields

        private readonly ConcurrentDictionary<object, T> _cache = new ConcurrentDictionary<object, T>();
        private readonly object _key = new object();

        #endregion

        #region Public Methods

        public T GetOrAdd(Func<T> addFunc)
        {
            return _cache.GetOrAdd(_key, k => addFunc());
        }

        #endregion
    }
}
