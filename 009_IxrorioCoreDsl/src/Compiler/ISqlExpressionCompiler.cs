/*
 * Declares compiling an expression into a delegate producing a string from an
 * ISqlExpressionContext.
 */
namespace Ixrorio.Core.Dsl.Compiler
{
	#region Using Directives

	using System;


	#endregion

	public interface ISqlExpressionCompiler
	{
		Func<ISqlExpressionContext, string> Compile(string expression);
	}
}
