namespace Ixrorio.Core.Dsl.Ast
{
	/// <summary>
	/// Adds nothing to FunctionNode; only its type distinguishes this call node.
	/// </summary>
	public class TruncateTimeFunctionNode : FunctionNode
	{
	}
}
