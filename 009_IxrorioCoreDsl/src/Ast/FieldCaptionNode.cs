/*
 * Displays a field caption as its first child's token text in square brackets.
 */
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class FieldCaptionNode : AstNode
    {
        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            // For example, the token Name displays as "[Name]". Nothing else is stored.
            AsString = "[" + treeNode.ChildNodes[0].FindTokenAndGetText() + "]";
        }
    }
}
