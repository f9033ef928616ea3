namespace Ixrorio.Core.Dsl.Ast
{
	/// <summary>
	/// Adds nothing to FunctionNode; only its type sets it apart.
	/// </summary>
	public class MinFunctionNode : FunctionNode
	{
	}
}
