/*
 * Tells whether an expression is acceptable for the given property key.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Dsl.Imp
{
    public interface ICircularDependencyChecker
    {
        bool IsValid(string expression, MetaPropertyKey propertyKey);
    }
}
