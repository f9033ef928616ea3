/*
 * Declares compiling an expression string into a sequence of DslProperty values.
 */
namespace Ixrorio.Core.Dsl.Compiler
{
	#region Using Directives

	using System.Collections.Generic;

	#endregion

	public interface IDependentPropertyExpressionCompiler
	{
		IEnumerable<DslProperty> Compile(string expression);
	}
}
