/*
 * Parses an expression and asks the builder for the DslProperty values it collects from the tree.
 * The result is whatever sequence the builder returns.
 */
using System.Collections.Generic;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Dsl.ExpressionBuilding;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Dsl.Compiler
{
    [ExcludeFromScan]
    public class DependentPropertyExpressionCompiler : IDependentPropertyExpressionCompiler
    {
        private readonly ICommonDslParser _parser;
        private readonly IDependentPropertyExpressionBuilder _dependentPropertyExpressionBuilder;

        public DependentPropertyExpressionCompiler(ICommonDslParser parser, IDependentPropertyExpressionBuilder dependentPropertyExpressionBuilder)
        {
            _parser = parser;
            _dependentPropertyExpressionBuilder = dependentPropertyExpressionBuilder;
        }

        public IEnumerable<DslProperty> Compile(string expression)
        {
            // No empty check is made here, so null or empty text goes straight to the parser.
            var rootNode = _parser.Parse(expression);
            return _dependentPropertyExpressionBuilder.Build(rootNode);
        }
    }
}
