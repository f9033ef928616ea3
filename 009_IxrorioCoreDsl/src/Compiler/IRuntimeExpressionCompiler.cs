/*
 * Declares compiling an expression into a delegate evaluated against an IExpressionContext.
 */
namespace Ixrorio.Core.Dsl.Compiler
{
	#region Using Directives

	using System;

	#endregion

	public interface IRuntimeExpressionCompiler
	{
		Func<IExpressionContext, object> Compile(string expression);
	}
}
