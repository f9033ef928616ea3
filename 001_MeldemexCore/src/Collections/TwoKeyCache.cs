/*
 * Memoizes values by two keys through nested OneKeyCache levels; the inner cache for key1 is made
 * on first use and addFunc receives both keys.
 */
using System;

namespace Meldemex.Core.Collections
{
    public class TwoKeyCache<TK1, TK2, T>
    {
        #region Fields

        private readonly OneKeyCache<TK1, OneKeyCache<TK2, T>> _cache =
            new OneKeyCache<TK1, OneKeyCache<TK2, T>>();

        #endregion

        #region Public Methods

        public T GetOrAdd(TK1 key1, TK2 key2, Func<TK1, TK2, T> addFunc)
        {
            return _cache
                .GetOrAdd(key1, k1 => new OneKeyCache<TK2, T>())
                .GetOrAdd(key2, k2 => addFunc(key1, key2));
        }

        #endregion
    }
}
