/*
 * Stores the three operands of a between call: the tested value first, then the two other
 * arguments. The node is marked as boolean through IBooleanExpressionNode.
 */
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class BetweenFunctionNode : FunctionNode, IBooleanExpressionNode
    {
        public AstNode Value { get; private set; }
        public AstNode FirstArgument { get; private set; }
        public AstNode SecondArgument { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            // The operands come from raw children 1 to 3. If the parse node has fewer children,
            // the indexer throws.
            Value = (AstNode)treeNode.ChildNodes[1].AstNode;
            FirstArgument = (AstNode)treeNode.ChildNodes[2].AstNode;
            SecondArgument = (AstNode)treeNode.ChildNodes[3].AstNode;
        }
    }
}
