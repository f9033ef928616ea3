/*
 * Finds the .NET type of a DSL object's property by asking a sequence of variable strategies in
 * order. The first strategy whose CanResolve accepts the object name answers the question. The
 * default strategy accepts every name, answers object for every property and null for every
 * variable value, so it can serve as a catch-all.
 */
namespace Ixrorio.DataViewer.Metadata.Dsl.DslVariableStrategies
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Meldemex.Core.Container;
    using Meldemex.Core.Helpers;
    using Ixrorio.Core.Dsl.ExpressionBuilding;

    public class DefaultDslObjectPropertyTypeResolver : IDslVariableResolverStrategy
    {
        public bool CanResolve(string objectName)
        {
            return true;
        }

        public Type Resolve(string propertyName)
        {
            return typeof (object);
        }

        public object ResolveVariableValue(
            string objectName, 
            string variableName, 
            IExpressionScope scope)
        {
            return null;
        }
    }

    public class DslObjectPropertyTypeResolver : IDslObjectPropertyTypeResolver
    {
        private readonly IEnumerable<IDslVariableResolverStrategy> _typeResolvers;

        public DslObjectPropertyTypeResolver(IEnumerable<IDslVariableResolverStrategy> typeResolvers)
        {
            _typeResolvers = typeResolvers;
        }

        public Type GetType(string objectName, string propertyName)
        {
            // First throws InvalidOperationException when no strategy accepts the name, for
            // example when the sequence is empty.
            return _typeResolvers.First(x => x.CanResolve(objectName)).Resolve(propertyName);
        }
    }
}
