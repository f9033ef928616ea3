/*
 * Declares collecting DslProperty values from a parsed expression tree, starting at its root node.
 */
namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
	#region Using Directives

	using System.Collections.Generic;

	using Irony.Interpreter.Ast;

	#endregion

	public interface IDependentPropertyExpressionBuilder
	{
		IEnumerable<DslProperty> Build(AstNode rootNode);
	}
}
