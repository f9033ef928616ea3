/*
 * Strategy contract for DSL variables: CanResolve matches an object name, Resolve returns a
 * property's type, and ResolveVariableValue reads a variable's value from an expression scope.
 */
using Meldemex.Core.Container;
using System;

namespace Ixrorio.DataViewer.Metadata.Dsl.DslVariableStrategies
{
    public interface IDslVariableResolverStrategy
    {
        bool CanResolve(string objectName);
        Type Resolve(string propertyName);
        object ResolveVariableValue(string objectName, string variableName, IExpressionScope scope);
    }
}
