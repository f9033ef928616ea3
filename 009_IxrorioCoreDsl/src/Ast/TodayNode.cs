namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives


	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	/// <summary>
	/// Adds nothing to AstNode; its own type alone marks the node.
	/// </summary>
	public class TodayNode : AstNode
	{
	}
}
