/*
 * Declares parsing expression text into an Irony AST root node.
 */
namespace Ixrorio.Core.Dsl
{
	using Irony.Interpreter.Ast;

	public interface IDslParser
	{
		AstNode Parse(string expression);
	}
}
