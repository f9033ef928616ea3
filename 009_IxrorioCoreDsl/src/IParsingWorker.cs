/*
 * Declares parsing expression text with a supplied Irony Parser into an AstNode.
 */
namespace Ixrorio.Core.Dsl
{
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	public interface IParsingWorker
	{
		AstNode Parse(string expression, Parser parser);
	}
}
