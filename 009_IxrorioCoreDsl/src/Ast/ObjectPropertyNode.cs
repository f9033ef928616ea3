/*
 * Reads an object name from mapped child 1 and an optional variable name from mapped child 2.
 */
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;


namespace Ixrorio.Core.Dsl.Ast
{
    public class ObjectPropertyNode : AstNode
    {
        public string ObjectName { get; private set; }

        public string VariableName { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            var items = treeNode.GetMappedChildNodes();
            ObjectName = items[1].FindTokenAndGetText();
            // With only two mapped children, VariableName is null, so callers must allow for that.
            VariableName = items.Count > 2
                ? items[2].FindTokenAndGetText()
                : null;
        }
    }
}
