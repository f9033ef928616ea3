namespace Ixrorio.Core.Dsl.Ast
{
	/// <summary>
	/// Adds nothing to FunctionNode; its own type is its only distinction.
	/// </summary>
	public class NvlFunctionNode : FunctionNode
	{
	}
}
