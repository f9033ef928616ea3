using Ixrorio.Core.Dsl.Compiler;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;
using System.Linq;

namespace Ixrorio.Metadata.Dsl.Imp
{
    /// <summary>
    /// Used to reject a formula that would depend on the property it is defined for.
    /// </summary>
    public class CircularDependencyChecker : ICircularDependencyChecker
    {
        private readonly IDependentPropertyExpressionCompiler _dependentPropertyExpressionCompiler;
        private readonly IMetaPropertyProvider _metaPropertyProvider;

        public CircularDependencyChecker(IDependentPropertyExpressionCompiler dependentPropertyExpressionCompiler, IMetaPropertyProvider metaPropertyProvider)
        {
            _dependentPropertyExpressionCompiler = dependentPropertyExpressionCompiler;
            _metaPropertyProvider = metaPropertyProvider;
        }

        /// <summary>
        /// Finds if any properties in the expression refers to the input property key.
        /// </summary>
        /// <param name="expression">Expression to be analyzed</param>
        /// <param name="propertyKey">Property key of the source property</param>
        /// <returns>Returns true if no circular dependency is found. Otherwise, false.</returns>
        public bool IsValid(string expression, MetaPropertyKey propertyKey)
        {
            var directDependentPropertyList = _dependentPropertyExpressionCompiler.Compile(expression)
                .Select(x => new MetaPropertyKey(new MetaParentKey(x.Parent), x.Property));

            // directDependentPropertyList is a lazy query, so the compiler runs each time it is
            // enumerated. Here that happens twice.
            return !directDependentPropertyList
                .Concat(
                    directDependentPropertyList.SelectMany(pk => _metaPropertyProvider.GetDependenciesRecursive(pk, "OutputExpression"))
                ).Any(pk => pk == propertyKey);
        }
    }
}
