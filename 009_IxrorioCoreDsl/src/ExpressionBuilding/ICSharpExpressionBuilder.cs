/*
 * Declares building, from a parsed root node, a delegate that evaluates it against an
 * IExpressionContext.
 */
namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
	#region Using Directives

	using System;

	using Irony.Interpreter.Ast;

	#endregion

	public interface ICSharpExpressionBuilder
	{
		Func<IExpressionContext, object> BuildExpression(AstNode rootNode);
	}
}
