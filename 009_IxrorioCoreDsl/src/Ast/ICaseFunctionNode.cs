/*
 * Builds a case expression from its mapped children. Child 1 holds the condition list, and an
 * optional child 2 is the else result.
 */
using System.Collections.Generic;
using System.Linq;
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class ICaseFunctionNode : AstNode, IPossibleBooleanExpressionNode
    {
        public IEnumerable<CaseConditionNode> CaseConditionNodes { get; private set; }
        public AstNode ElseResultNode { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            var childNodes = treeNode.GetMappedChildNodes();

            // Child 1 must have been built as a CaseConditionListNode. Its conditions are copied
            // into a new array.
            var caseConditionList = (CaseConditionListNode)childNodes[1].AstNode;
            CaseConditionNodes = caseConditionList.CaseConditionNodes.ToArray();
            // With two or fewer mapped children there is no else branch, so a NilNode is used as
            // the else result.
            if (childNodes.Count <= 2)
            {
                ElseResultNode = new NilNode();
            }
            else
            {
                ElseResultNode = (AstNode) childNodes[2].AstNode;
            }
        }
    }
}
