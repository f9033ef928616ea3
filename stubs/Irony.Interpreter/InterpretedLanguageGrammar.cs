// Stand-in for Irony.Interpreter (not served here), written from its callers: the expression
// grammars derive from it with (caseSensitive) and set LanguageFlags.CreateAst.
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Irony.Interpreter
{
    /// <summary>
    /// A grammar whose parse trees are turned into AstNode trees by Irony's own AstBuilder.
    /// Terms that name no node type (keywords, identifiers, literals) get a plain AstNode.
    /// </summary>
    public class InterpretedLanguageGrammar : Grammar
    {
        public InterpretedLanguageGrammar(bool caseSensitive) : base(caseSensitive)
        {
        }

        public override void BuildAst(LanguageData language, ParseTree parseTree)
        {
            if ((LanguageFlags & LanguageFlags.CreateAst) == 0) return;
            var context = new AstContext(language)
            {
                DefaultNodeType = typeof(AstNode),
                DefaultLiteralNodeType = typeof(AstNode),
                DefaultIdentifierNodeType = typeof(AstNode)
            };
            new AstBuilder(context).BuildAst(parseTree);
            parseTree.ParserMessages.AddRange(context.Messages);
        }
    }
}
