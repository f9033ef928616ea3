namespace Ixrorio.Core.Dsl.Ast
{
	/// <summary>
	/// Marks a node whose result is boolean only for some operators or operands; its resolved type
	/// decides.
	/// </summary>
	public interface IPossibleBooleanExpressionNode
	{
	}
}
