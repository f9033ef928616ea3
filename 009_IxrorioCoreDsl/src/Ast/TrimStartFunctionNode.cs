namespace Ixrorio.Core.Dsl.Ast
{
	/// <summary>
	/// Adds nothing to FunctionNode; its type alone tells it apart.
	/// </summary>
	public class TrimStartFunctionNode : FunctionNode
	{
	}
}
