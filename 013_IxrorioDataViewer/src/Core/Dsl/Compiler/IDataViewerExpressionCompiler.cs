/*
 * Compiles an expression string into a delegate that is evaluated against an expression context.
 */
using System;
using Ixrorio.Core.Dsl;

namespace Ixrorio.DataViewer.Core.Dsl.Compiler
{
	public interface IDataViewerExpressionCompiler
	{
		Func<IExpressionContext, object> Compile(string expression);
	}
}
