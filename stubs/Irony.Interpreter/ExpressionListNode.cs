// Stand-in for Irony.Interpreter (not served here), written from its callers: the grammars give
// this node type to their comma-separated expression lists.
using Irony.Ast;
using Irony.Parsing;

namespace Irony.Interpreter.Ast
{
    /// <summary>
    /// A list of expressions; each list member's node becomes a child, in order.
    /// </summary>
    public class ExpressionListNode : AstNode
    {
        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            foreach (var child in treeNode.GetMappedChildNodes())
                AddChild("expr", child);
            AsString = "Expression list";
        }
    }
}
