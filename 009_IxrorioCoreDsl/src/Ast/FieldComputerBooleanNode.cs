/*
 * Reads a boolean literal that may be written in the dotted forms ".t." and ".f." as well as true
 * and false.
 */
using System.Linq;
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class FieldComputerBooleanNode : AstNode
    {
        public bool Value { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            var boolToken = treeNode.ChildNodes.First().FindTokenAndGetText();
            // The dotted forms match in any case and are rewritten before parsing, so ".T."
            // becomes "true".
            if (boolToken.ToLower() == ".t.")
            {
                boolToken = "true";
            }
            if (boolToken.ToLower() == ".f.")
            {
                boolToken = "false";
            }
            // Any other text must pass bool.TryParse, or an IxrorioException names it.
            if (!bool.TryParse(boolToken, out var tmp))
            {
                throw new IxrorioException($"{boolToken} is not a valid boolean value");
            }

            Value = tmp;
            // The display text uses the rewritten value, so ".t." shows as "true(boolean)".
            AsString = boolToken + "(boolean)";
        }
    }
}
