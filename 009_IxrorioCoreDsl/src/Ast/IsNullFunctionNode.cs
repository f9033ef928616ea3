/*
 * Boolean-marked call node that also exposes the first argument after the name as Argument.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives


	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	public class IsNullFunctionNode : FunctionNode, IBooleanExpressionNode
	{
		#region Properties

		public AstNode Argument { get; private set; }

		#endregion

		#region Methods: Public

		public override void Init(AstContext context, ParseTreeNode treeNode)
		{
			base.Init(context, treeNode);

			var nodes = treeNode.GetMappedChildNodes();

			// Any further arguments stay only in the inherited Arguments list.
			this.Argument = (AstNode)nodes[1].AstNode;
		}

		#endregion
	}
}
