/*
 * Declares turning a parsed node into a string, with the result allowed to vary by culture.
 */
namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
	#region Using Directives

	using System.Globalization;

	using Irony.Interpreter.Ast;

	#endregion

	public interface ICultureDependentExpressionTransformer
	{
		string Transform(AstNode node, CultureInfo culture);
	}
}
