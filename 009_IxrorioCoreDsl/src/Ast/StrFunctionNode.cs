/*
 * Exposes a call's operands by raw child position: Expression at 1, Length at 2 and DecimalPlaces
 * at 3, the last two only when present.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives

	using System.Collections.Generic;

	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	public class StrFunctionNode : FunctionNode
	{
		#region Properties

		public AstNode Expression { get; private set; }

		public AstNode Length { get; private set; }

		public AstNode DecimalPlaces { get; private set; }

		#endregion

		#region Methods: Public

		public override void Init(AstContext context, ParseTreeNode treeNode)
		{
			base.Init(context, treeNode);

			this.Expression = (AstNode)((List<ParseTreeNode>) treeNode.ChildNodes)[1].AstNode;

			// With three children, such as name, x and 10, Length is set and DecimalPlaces stays
			// null.
			if (((List<ParseTreeNode>) treeNode.ChildNodes).Count > 2)
			{
				this.Length = (AstNode)((List<ParseTreeNode>) treeNode.ChildNodes)[2].AstNode;
			}

			if (((List<ParseTreeNode>) treeNode.ChildNodes).Count > 3)
			{
				this.DecimalPlaces = (AstNode)((List<ParseTreeNode>) treeNode.ChildNodes)[3].AstNode;
			}
		}

		#endregion
	}
}
