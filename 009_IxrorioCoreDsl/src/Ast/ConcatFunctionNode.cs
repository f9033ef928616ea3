/*
 * Keeps the two operand nodes of a concat call, read from raw children 1 and 2 after Irony builds
 * them.
 */
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class ConcatFunctionNode : FunctionNode
    {
        public AstNode FirstValue { get; private set; }

        public AstNode LastValue { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            // Raw child 0 is skipped, so the operands must sit at indices 1 and 2.
            FirstValue = (AstNode)treeNode.ChildNodes[1].AstNode;
            LastValue = (AstNode)treeNode.ChildNodes[2].AstNode;
        }
    }
}
