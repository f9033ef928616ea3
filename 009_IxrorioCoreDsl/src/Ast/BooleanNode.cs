/*
 * Reads a boolean literal from the first child's token text and rejects anything that
 * bool.TryParse does not accept.
 */
using System.Linq;
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class BooleanNode : AstNode, IBooleanExpressionNode
    {
        public bool Value { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            var boolToken = treeNode.ChildNodes.First().FindTokenAndGetText();
            // bool.TryParse ignores case, so "TRUE" passes, while "yes" or "1" throws an
            // IxrorioException.
            if (!bool.TryParse(boolToken, out var tmp))
            {
                throw new IxrorioException($"{boolToken} is not a valid boolean value");
            }

            Value = tmp;
            // The display text keeps the token as written, for example "TRUE(boolean)".
            AsString = boolToken + "(boolean)";
        }
    }
}
