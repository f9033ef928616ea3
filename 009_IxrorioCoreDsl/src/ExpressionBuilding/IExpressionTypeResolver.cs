/*
 * Declares resolving a .NET Type for a parsed expression from its root node.
 */
namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
	#region Using Directives

	using System;

	using Irony.Interpreter.Ast;

	#endregion

	public interface IExpressionTypeResolver
	{
		Type GetTypeFor(AstNode rootNode);
	}
}
