/*
 * Declares compiling a DSL expression into a string whose output depends on a given culture.
 */
namespace Ixrorio.Core.Dsl.Compiler
{
	#region Using Directives

	using System.Globalization;

	#endregion

	public interface ICultureDependentExpressionCompiler
	{
		string Compile(string dslExpression, CultureInfo cultureInfo);
	}
}
