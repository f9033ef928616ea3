/*
 * Stores a date-diff call from raw children 1 to 3: the date part, then the left and right date
 * operands.
 */
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class DateDiffNode : FunctionNode
    {
        public DateTimePartNode DateTimePart { get; private set; }
        public AstNode DateLeft { get; private set; }
        public AstNode DateRight { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            // Child 1 must have been built as a DateTimePartNode, or this cast throws an
            // InvalidCastException.
            DateTimePart = (DateTimePartNode)treeNode.ChildNodes[1].AstNode;
            DateLeft = (AstNode)treeNode.ChildNodes[2].AstNode;
            DateRight = (AstNode)treeNode.ChildNodes[3].AstNode;
        }
    }
}
