/*
 * Base node for function calls: Init keeps the called name from the first mapped child and
 * collects the remaining children's AST nodes as arguments, which subclasses read again by
 * position.
 */
namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives

	using System.Collections.Generic;

	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	public class FunctionNode : AstNode
	{
		#region Fields

		protected List<AstNode> _args;

		#endregion

		#region Properties

		public string FunctionName { get; protected set; }

		public IEnumerable<AstNode> Arguments
		{
			get { return this._args; }
		}

		#endregion

		#region Methods: Public

		public override void Init(AstContext context, ParseTreeNode treeNode)
		{
			base.Init(context, treeNode);

			var nodes = treeNode.GetMappedChildNodes();
			this.FunctionName = nodes[0].FindTokenAndGetText();
			this.AsString = this.FunctionName + "(functionCall)";

			this._args = new List<AstNode>();

			// Children without an AST node are skipped, so Arguments can be shorter than the child
			// list minus one.
			for (var i = 1; i <= nodes.Count - 1; i++)
			{
				var arg = nodes[i];

				if (arg.AstNode == null)
				{
					continue;
				}

				this.AddChild("Arg", arg);
				this._args.Add((AstNode)arg.AstNode);
			}
		}

		#endregion
	}
}
