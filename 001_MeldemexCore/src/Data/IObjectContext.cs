/*
 * Per-type object bag: get an object, set it by value or by delegate, or get it or add it.
 */
using System;

namespace Meldemex.Core.Data
{
    public interface IObjectContext
    {
        T Get<T>();
        void Set<T>(T instance);
        void Set<T>(Func<T> instanceFunc);
        T GetOrAdd<T>(Func<T> create);
    }
}
