/*
 * Thread-safe object cache backed by a ConcurrentDictionary. Under contention GetOrAdd may run
 * addFunc more than once, but only one result is stored and every caller gets that stored value.
 */
using System;
using System.Collections.Concurrent;

namespace Ixrorio.Core.Matrix
{
    public class MatrixCache : IMatrixCache
    {
        private readonly ConcurrentDictionary<object, object> _cache = new ConcurrentDictionary<object, object>();
                
        public object GetOrAdd(object key, Func<object, object> addFunc)
        {            
            return _cache.GetOrAdd(key, addFunc);
        }
    }
}
