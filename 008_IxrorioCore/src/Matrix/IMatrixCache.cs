/*
 * Declares an object-keyed cache whose lookup takes a key-to-value factory.
 */
using System;

namespace Ixrorio.Core.Matrix
{
    public interface IMatrixCache
    {
        object GetOrAdd(object key, Func<object, object> addAction);
    }
}
