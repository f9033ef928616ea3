/*
 * Memoizes values by three keys through nested OneKeyCache levels, creating each inner cache on
 * first use; addFunc gets all three keys and runs only at the innermost level, possibly more than
 * once when threads race.
 */
using System;

namespace Meldemex.Core.Collections
{
    public class ThreeKeyCache<TK1, TK2, TK3, T>
    {
        #region Fields

        private readonly OneKeyCache<TK1, OneKeyCache<TK2, OneKeyCache<TK3, T>>> _cache =
            new OneKeyCache<TK1, OneKeyCache<TK2, OneKeyCache<TK3, T>>>();

        #endregion

        #region Public Methods

        public T GetOrAdd(TK1 key1, TK2 key2, TK3 key3, Func<TK1, TK2, TK3, T> addFunc)
        {
            return _cache
                .GetOrAdd(key1, k1 => new OneKeyCache<TK2, OneKeyCache<TK3, T>>())
                .GetOrAdd(key2, k2 => new OneKeyCache<TK3, T>())
                .GetOrAdd(key3, k3 => addFunc(key1, key2, key3));
        }

        #endregion
    }
}
