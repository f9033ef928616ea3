namespace Ixrorio.Core.Dsl.Ast
{
	/// <summary>
	/// Marks a node whose result is always a boolean predicate.
	/// </summary>
	public interface IBooleanExpressionNode
	{
	}
}
