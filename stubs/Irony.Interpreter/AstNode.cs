// Stand-in for Irony.Interpreter (not served here: the served Irony 1.5.3 holds only Irony, Irony.Ast
// and Irony.Parsing). Written from the callers in the expression-language AST nodes: Init, AddChild
// and AsString; the node keeps its term, span, children and parent.
using System.Collections.Generic;
using Irony.Ast;
using Irony.Parsing;

namespace Irony.Interpreter.Ast
{
    /// <summary>
    /// Base of the AST nodes. Irony's AstBuilder creates one per parse-tree node (children first)
    /// and calls Init; it is also the node type for terms that name none (keywords, identifiers).
    /// </summary>
    public class AstNode : IAstNodeInit
    {
        public BnfTerm Term { get; private set; }
        public SourceSpan Span { get; private set; }
        public AstNode Parent { get; private set; }
        public string Role { get; private set; }
        public string AsString { get; protected set; }
        public List<AstNode> ChildNodes { get; } = new List<AstNode>();

        public virtual void Init(AstContext context, ParseTreeNode treeNode)
        {
            Term = treeNode.Term;
            Span = treeNode.Span;
            AsString = treeNode.Token != null ? treeNode.Token.Text : treeNode.Term.Name;
        }

        /// <summary>
        /// Adopts the node already built for the given parse-tree child under a role name.
        /// </summary>
        protected AstNode AddChild(string role, ParseTreeNode childParseNode)
        {
            var child = childParseNode.AstNode as AstNode;
            if (child == null) return null;
            child.Role = role;
            child.Parent = this;
            ChildNodes.Add(child);
            return child;
        }

        public override string ToString()
        {
            return AsString;
        }
    }
}
