/*
 * Stores a date-add call from raw children 1 to 3: the date part, the number of units and the date
 * to add to.
 */
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class DateAddNode : FunctionNode
    {
        public DateTimePartNode DatePart { get; private set; }
        public AstNode UnitsToAdd { get; private set; }
        public AstNode DateToAddTo { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            // Child 1 must have been built as a DateTimePartNode, or this cast throws an
            // InvalidCastException.
            DatePart = (DateTimePartNode)treeNode.ChildNodes[1].AstNode;
            UnitsToAdd = (AstNode)treeNode.ChildNodes[2].AstNode;
            DateToAddTo = (AstNode)treeNode.ChildNodes[3].AstNode;
        }
    }
}
