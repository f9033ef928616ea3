/*
 * Captures an array literal's members in two forms: the raw parse nodes from the second child's
 * list, and AST nodes added as "Member" children.
 */
using System.Linq;
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class ArrayLiteralNode : AstNode
    {
        public ParseTreeNode[] Values { get; private set; }
        public AstNode[] ValueAstNodes { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);

            var listNode = treeNode.ChildNodes.Skip(1).First().ChildNodes;
            Values = listNode.ToArray();
            // This list comes from mapped children rather than raw ones, so it is built separately
            // from Values.
            ValueAstNodes = treeNode.GetMappedChildNodes()
                .Skip(1).First()
                .GetMappedChildNodes().Select(x => AddChild("Member", x)).ToArray();
            // The display text joins each parse node's ToString with ", " inside square brackets.
            AsString = "[" + string.Join(", ", listNode) + "]";
        }
    }
}
