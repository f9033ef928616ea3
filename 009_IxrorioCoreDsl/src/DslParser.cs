/*
 * Parses common DSL text into an Irony AST node by handing the expression and a new Parser, built
 * over shared static language data, to the injected parsing worker.
 */
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl
{
    public class DslParser : ICommonDslParser
    {
        private readonly IParsingWorker _parsingWorker;

        public DslParser(IParsingWorker parsingWorker)
        {
            _parsingWorker = parsingWorker;
        }

        public AstNode Parse(string expression)
        {
            return _parsingWorker.Parse(expression, new Parser(Language));
        }

        /// <summary>
        /// Grammar must stay above Language, because static initializers run in textual order and
        /// Language needs the grammar already built.
        /// </summary>
        private static readonly ExpressionGrammar Grammar = new ExpressionGrammar();
        private static readonly LanguageData Language = new LanguageData(Grammar);
    }
}
