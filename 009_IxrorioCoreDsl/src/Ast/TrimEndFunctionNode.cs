namespace Ixrorio.Core.Dsl.Ast
{
	/// <summary>
	/// Adds nothing to FunctionNode; its own type is the only distinction.
	/// </summary>
	public class TrimEndFunctionNode : FunctionNode
	{
	}
}
