/*
 * Conditional call node that, besides the inherited argument list, exposes its three operands as
 * Test, IfTrue and IfFalse.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives

	using System.Collections.Generic;

	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	public class IifFunctionNode : FunctionNode, IPossibleBooleanExpressionNode
	{
		#region Properties

		public AstNode Test { get; private set; }

		public AstNode IfTrue { get; private set; }

		public AstNode IfFalse { get; private set; }

		#endregion

		#region Methods: Public

		public override void Init(AstContext context, ParseTreeNode treeNode)
		{
			base.Init(context, treeNode);

			// Read by raw child position 1 to 3, after the name at 0; a node with fewer than four
			// children throws here.
			this.Test = (AstNode)((List<ParseTreeNode>) treeNode.ChildNodes)[1].AstNode;
			this.IfTrue = (AstNode)((List<ParseTreeNode>) treeNode.ChildNodes)[2].AstNode;
			this.IfFalse = (AstNode)((List<ParseTreeNode>) treeNode.ChildNodes)[3].AstNode;
		}

		#endregion
	}
}
