/*
 * Keeps the single date argument of a first-of-month call, taken from raw child 1.
 */
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class FirstOfMonthNode : FunctionNode
    {
        public AstNode DateToUse { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            DateToUse = (AstNode)treeNode.ChildNodes[1].AstNode;
        }
    }
}
