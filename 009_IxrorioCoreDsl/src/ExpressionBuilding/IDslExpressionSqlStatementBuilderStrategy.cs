/*
 * Pairs a CanBuild check on an object name with Build from object and variable names.
 */
namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
	public interface IDslExpressionSqlStatementBuilderStrategy
	{
		bool CanBuild(string objectName);

		string Build(string objectName, string variableName);
	}
}
