namespace Ixrorio.Metadata.Dsl.DslVariableStrategies
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixrorio.Core.Dsl.ExpressionBuilding;

    /// <summary>
    /// Types the properties of the expression language's object variables through the variable
    /// strategies; the first strategy that accepts the object name wins, and with none First
    /// throws.
    /// </summary>
    public class DslObjectPropertyTypeResolver : IDslObjectPropertyTypeResolver
    {
        private readonly IEnumerable<IDslVariableResolverStrategy> _typeResolvers;

        public DslObjectPropertyTypeResolver(IEnumerable<IDslVariableResolverStrategy> typeResolvers)
        {
            _typeResolvers = typeResolvers;
        }

        public Type GetType(string objectName, string propertyName)
        {
            return _typeResolvers.First(x => x.CanResolve(objectName)).Resolve(propertyName);
        }
    }
}
