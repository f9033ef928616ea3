/*
 * Resolves DSL variables for objects that CanResolve accepts, and ContainsDslVariables returns the
 * names it finds through its out array.
 */
using System;
using Meldemex.Core.Container;

namespace Ixrorio.Metadata.Dsl.DslVariableStrategies
{
    public interface IDslVariableResolverStrategy
    {
        bool CanResolve(string objectName);
        Type Resolve(string propertyName);
        bool ContainsDslVariables(string expression, out string[] dslVariablesFound);
        object ResolveVariableValue(string objectName, string variableName, IExpressionScope scope);
    }
}
