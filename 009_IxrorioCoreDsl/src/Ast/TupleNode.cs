/*
 * Wraps a grouped value: Init adds the first child as the named child expression and exposes its
 * AST node as Expression, ignoring any other children.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives

	using System.Linq;

	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	public class TupleNode : AstNode
	{
		#region Properties

		public AstNode Expression { get; private set; }

		#endregion

		#region Methods: Public

		public override void Init(AstContext context, ParseTreeNode treeNode)
		{
			base.Init(context, treeNode);

			// only support 1 value for now
			this.AddChild("expression", treeNode.ChildNodes.First());
			// First throws on an empty child list.
			this.Expression = (AstNode)treeNode.ChildNodes.First().AstNode;
		}

		#endregion
	}
}
