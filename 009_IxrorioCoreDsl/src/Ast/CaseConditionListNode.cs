/*
 * Gathers the case condition nodes that Irony built for each raw child of a case list.
 */
using System.Collections.Generic;
using System.Linq;
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class CaseConditionListNode : AstNode
    {
        public IEnumerable<CaseConditionNode> CaseConditionNodes { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            // Each child's AstNode must already be a CaseConditionNode, or the cast throws. The
            // array is built once, here.
            CaseConditionNodes = treeNode.ChildNodes.Select(x => (CaseConditionNode) x.AstNode).ToArray();
        }
    }
}
