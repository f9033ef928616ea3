/*
 * Declares compiling DSL text into a SimpleUiExpression object.
 */
namespace Ixrorio.Core.Dsl.Compiler
{
	public interface ISimpleUiExpressionCompiler
	{
		SimpleUiExpression Compile(string dslExpression);
	}
}
