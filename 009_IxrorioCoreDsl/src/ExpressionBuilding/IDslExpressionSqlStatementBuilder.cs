/*
 * Declares a try-pattern build of a statement string from an ObjectPropertyNode, returning success
 * as bool.
 */
namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
	#region Using Directives

	using Ixrorio.Core.Dsl.Ast;

	#endregion

	public interface IDslExpressionSqlStatementBuilder
	{
		bool TryBuildStatement(ObjectPropertyNode node, out string statement);
	}
}
