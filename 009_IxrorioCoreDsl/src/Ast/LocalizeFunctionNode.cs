/*
 * Holds a localize call: the key node from raw child 1 and any value nodes from raw child 2.
 */
using System.Collections.Generic;
using System.Linq;
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class LocalizeFunctionNode : FunctionNode
    {
        public LocalizationKeyNode LocalizationKey { get; private set; }
        public IEnumerable<AstNode> Values { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {            
            base.Init(context, treeNode);
            // Child 1 must have been built as a LocalizationKeyNode, or the cast throws.
            LocalizationKey = (LocalizationKeyNode)treeNode.ChildNodes[1].AstNode;
            if (treeNode.ChildNodes.Count > 2)
            {
                var valueList = treeNode.ChildNodes[2];
                // Select is lazy, so the children's AstNode values are read each time Values is
                // enumerated, not here.
                Values = valueList.ChildNodes.Select(x => (AstNode) x.AstNode);
            }

            // Without a value list, Values becomes an empty sequence, so it is never null.
            Values = Values ?? Enumerable.Empty<AstNode>();
        }
    }
}
