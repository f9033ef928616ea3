/*
 * Keeps a localization key as the first child's token text.
 */
using System.Linq;
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class LocalizationKeyNode : AstNode
    {
        public string Key { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {            
            base.Init(context, treeNode);
            Key = treeNode.ChildNodes.First().FindTokenAndGetText();
            // For example, the key Title displays as "Title(localizationKey)".
            AsString = Key + "(localizationKey)";
        }
    }
}
