/*
 * Keeps the two argument nodes of an add-hours call once Irony has built the AST: the hour count
 * and the date it is added to.
 */
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class AddHoursNode : FunctionNode  
    {
        public AstNode HoursToAdd { get; private set; }
        public AstNode DateToAddTo { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            // Child 0 is not read here. The arguments come from raw children 1 and 2, so the
            // grammar rule must keep that order.
            HoursToAdd = (AstNode)treeNode.ChildNodes[1].AstNode;
            DateToAddTo = (AstNode)treeNode.ChildNodes[2].AstNode;
        }
    }
}
