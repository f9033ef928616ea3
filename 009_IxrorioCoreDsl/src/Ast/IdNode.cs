/*
 * Holds an identifier: Init takes the first token's text under the parse node and uses it as both
 * Symbol and the display string.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives

	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	public class IdNode : AstNode
	{
		#region Properties

		public string Symbol { get; private set; }

		#endregion

		#region Methods: Public

		public override void Init(AstContext context, ParseTreeNode treeNode)
		{
			base.Init(context, treeNode);

			this.Symbol = treeNode.FindTokenAndGetText();
			this.AsString = this.Symbol;
		}

		#endregion
	}
}
