/*
 * Keeps the parse nodes of a round call's value and decimals, plus an optional truncate flag;
 * Value and Decimals fetch their AST nodes on every read rather than once in Init.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives

	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	public class RoundFunctionNode : FunctionNode
	{
		#region Fields

		private ParseTreeNode _value;

		private ParseTreeNode _decimals;

		private ParseTreeNode _truncate;

		#endregion

		#region Properties

		public AstNode Value
		{
			get { return (AstNode)_value.AstNode; }
		}

		public AstNode Decimals
		{
			get { return (AstNode)_decimals.AstNode; }
		}

		public bool Truncate { get; private set; }

		#endregion

		#region Methods: Public

		public override void Init(AstContext context, ParseTreeNode treeNode)
		{
			base.Init(context, treeNode);

			var nodes = treeNode.GetMappedChildNodes();

			this.FunctionName = nodes[0].FindTokenAndGetText();
			this._value = nodes[1];
			this._decimals = nodes[2];

			// Truncate is true only when a fourth mapped child's text is exactly "1": (x, 2, 1)
			// truncates, while (x, 2, 0) and (x, 2) do not.
			if (nodes.Count == 4)
			{
				this._truncate = nodes.Count == 4 ? nodes[3] : null;

				this.Truncate = this._truncate != null ? this._truncate.FindTokenAndGetText() == "1" : false;
			}
		}

		#endregion
	}
}
