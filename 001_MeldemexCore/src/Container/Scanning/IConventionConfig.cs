/*
 * Filters which scanned types a convention handles, either by predicate or by assignability to T.
 */
using System;

namespace Meldemex.Core.Container.Scanning
{
    public interface IConventionConfig
    {
        void IncludeWhen(Func<Type, bool> func);
        void ExcludeWhen(Func<Type, bool> func);
        void IncludeWhenAssignableTo<T>();
        void ExcludeWhenAssignableTo<T>();
    }
}
