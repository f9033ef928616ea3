/*
 * Parses a DSL expression once and returns a function that turns the tree into SQL text for a
 * given ISqlExpressionContext.
 */
using System;
using Ixrorio.Core.Dsl.ExpressionBuilding;

namespace Ixrorio.Core.Dsl.Compiler
{
    public class SqlExpressionCompiler : ISqlExpressionCompiler
    {
        private readonly ICommonDslParser _dslParser;
        private readonly IExpressionTypeResolver _expressionTypeResolver;
        private readonly IDslExpressionSqlStatementBuilder _dslExpressionSqlStatementBuilder;

        public SqlExpressionCompiler(ICommonDslParser dslParser, IExpressionTypeResolver expressionTypeResolver,
            IDslExpressionSqlStatementBuilder dslExpressionSqlStatementBuilder)
        {
            _dslParser = dslParser;
            _expressionTypeResolver = expressionTypeResolver;
            _dslExpressionSqlStatementBuilder = dslExpressionSqlStatementBuilder;
        }

        public Func<ISqlExpressionContext, string> Compile(string expression)
        {
            // Parsing happens up front, so parse errors surface from Compile, not from the
            // returned function.
            var rootNode = _dslParser.Parse(expression);
            return ctx =>
            {
                // Each call of the function builds with a new SqlExpressionBuilder for its
                // context. The type resolver and statement builder fields are shared by every
                // call.
                var sqlExpressionBuilder = new SqlExpressionBuilder(ctx, _expressionTypeResolver, _dslExpressionSqlStatementBuilder);
                return sqlExpressionBuilder.Build(rootNode);
            };
        }
    }
}
