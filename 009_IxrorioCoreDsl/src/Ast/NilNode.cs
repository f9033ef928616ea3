/*
 * Represents a null literal: Init ignores the token's content, leaves Value null and sets the
 * display string to NULL.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives

	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	public class NilNode : AstNode
	{
		#region Properties

		public object Value { get; private set; }

		#endregion

		#region Methods: Public

		public override void Init(AstContext context, ParseTreeNode treeNode)
		{
			base.Init(context, treeNode);

			this.AsString = "NULL";
			this.Value = null;
		}

		#endregion
	}
}
