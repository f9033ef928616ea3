using System;
using Irony.Interpreter.Ast;

namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
    /// <summary>
    /// The type of an expression is the type of what CSharpExpressionBuilder compiles for it, so
    /// the SQL builder and the runtime evaluator agree; a bare NULL literal has none (null).
    /// </summary>
    public class ExpressionTypeResolver : IExpressionTypeResolver
    {
        private readonly CSharpExpressionBuilder _cSharpExpressionBuilder;

        public ExpressionTypeResolver(CSharpExpressionBuilder cSharpExpressionBuilder)
        {
            _cSharpExpressionBuilder = cSharpExpressionBuilder;
        }

        public Type GetTypeFor(AstNode rootNode)
        {
            return _cSharpExpressionBuilder.GetTypeFor(rootNode);
        }
    }
}
