/*
 * Holds a one-operand expression: the operator text comes from the first mapped child and the
 * operand's AST node from the second.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives


	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	public class UnaryExpressionNode : AstNode, IPossibleBooleanExpressionNode
	{
		#region Properties

		public AstNode Argument { get; private set; }

		public string Op { get; private set; }

		#endregion

		#region Methods: Public

		public override void Init(AstContext context, ParseTreeNode treeNode)
		{
			base.Init(context, treeNode);

			var children = treeNode.GetMappedChildNodes();
			var txt = children[0].FindTokenAndGetText();
			// For -x, Op is "-" and Argument is the node for x.
			this.Op = txt;
			this.Argument = (AstNode)children[1].AstNode;
		}

		#endregion
	}
}
