/*
 * Parses a DSL expression and asks the C# expression builder for a delegate that computes the
 * expression's value from an IExpressionContext.
 */
using System;
using System.Linq.Expressions;
using Ixrorio.Core.Dsl.ExpressionBuilding;

namespace Ixrorio.Core.Dsl.Compiler
{
    public class RuntimeExpressionCompiler : IRuntimeExpressionCompiler
    {
        private readonly ICommonDslParser _dslParser;
        private readonly ICSharpExpressionBuilder _cSharpExpressionBuilder;

        public RuntimeExpressionCompiler(ICommonDslParser dslParser, ICSharpExpressionBuilder cSharpExpressionBuilder)
        {
            _dslParser = dslParser;
            _cSharpExpressionBuilder = cSharpExpressionBuilder;
        }

        /// <summary>
        /// Parsing and building run once per Compile call. The returned delegate can then run
        /// against many contexts without parsing again.
        /// </summary>
        public Func<IExpressionContext, object> Compile(string expression)
        {
            var rootNode = _dslParser.Parse(expression);
            return _cSharpExpressionBuilder.BuildExpression(rootNode);
        }
    }
}
