/*
 * Declares compiling DSL text to a string, with an overload also taking a nullable index and
 * parent keys.
 */
namespace Ixrorio.Core.Dsl.Compiler
{
	#region Using Directives

	using Ixrorio.Core.Primitives;

	#endregion

	public interface IFieldComputerExpressionCompiler
	{
		string Compile(string dslExpression);

		string Compile(string dslExpression, int? index, MetaParentKey[] indexParentKeys);
	}
}
