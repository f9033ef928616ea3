/*
 * Carries a token's scanned value as an object and its ToString text as the display string;
 * NumberNode and StringNode reuse this unchanged.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives

	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	public class LiteralNode : AstNode
	{
		#region Properties

		public object Value { get; protected set; }

		#endregion

		#region Methods: Public

		public override void Init(AstContext context, ParseTreeNode treeNode)
		{
			base.Init(context, treeNode);

			this.Value = treeNode.Token.Value;
			this.AsString = this.Value.ToString();
		}

		#endregion
	}
}
