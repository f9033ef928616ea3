/*
 * Turns a three-part parse node (left operand, operator, right operand) into a node with two "Arg"
 * children and the operator text.
 */
using System.Linq.Expressions;
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class BinaryExpressionNode : AstNode, IPossibleBooleanExpressionNode
    {
        public AstNode Left { get; private set; }
        public AstNode Right { get; private set; }
        public string Op { get; private set; }
        public ExpressionType OpType { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            var items = treeNode.GetMappedChildNodes();
            Left = AddChild("Arg", items[0]);
            Right = AddChild("Arg", items[2]);
            // The operator is read from the first token under the middle mapped child.
            var opToken = items[1].FindToken();
            // "!=" is normalized to "<>", so both spellings give one operator string. Any other
            // token is kept as written.
            Op = opToken.Text == "!=" ? "<>" : opToken.Text;
            // For example, a != b displays as "<>(operator)".
            AsString = Op + "(operator)";
        }
    }
}
