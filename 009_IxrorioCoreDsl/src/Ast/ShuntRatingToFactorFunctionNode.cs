namespace Ixrorio.Core.Dsl.Ast
{
	/// <summary>
	/// Adds nothing to FunctionNode; only its type sets it apart from others.
	/// </summary>
	public class ShuntRatingToFactorFunctionNode : FunctionNode
	{
	}
}
