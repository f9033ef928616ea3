/*
 * Keeps the two argument nodes of an add-days call once Irony has built the AST: the day count and
 * the date it is added to.
 */
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class AddDaysNode : FunctionNode
    {
        public AstNode DaysToAdd { get; private set; }
        public AstNode DateToAddTo { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            // Child 0 is not read here. The arguments come from raw children 1 and 2, so the
            // grammar rule must keep that order.
            DaysToAdd = (AstNode)treeNode.ChildNodes[1].AstNode;
            DateToAddTo = (AstNode)treeNode.ChildNodes[2].AstNode;
        }
    }
}
