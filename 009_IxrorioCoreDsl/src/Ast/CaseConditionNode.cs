/*
 * Pairs a case condition with its result by taking the first and last raw children.
 */
using System.Linq;
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class CaseConditionNode : AstNode
    {
        public AstNode ConditionNode { get; private set; }
        public AstNode ResultNode { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            // Only the first and last children are read, so any children between them are ignored.
            // With a single child, that node becomes both condition and result.
            ConditionNode = (AstNode) treeNode.ChildNodes.First().AstNode;
            ResultNode = (AstNode) treeNode.ChildNodes.Last().AstNode;
        }
    }
}
