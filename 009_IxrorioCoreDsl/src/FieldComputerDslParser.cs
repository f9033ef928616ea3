/*
 * Parses field-computer expressions into an Irony AST node. Each call builds a new Parser over
 * LanguageData that is created once from FieldComputerExpressionGrammar, then hands the text and
 * the parser to the injected worker.
 */
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl
{
    public class FieldComputerDslParser : IFieldComputerDslParser
    {
        private readonly IParsingWorker _parsingWorker;

        public FieldComputerDslParser(IParsingWorker parsingWorker)
        {
            _parsingWorker = parsingWorker;
        }

        public AstNode Parse(string expression)
        {
            return _parsingWorker.Parse(expression, new Parser(Language));
        }

        /// <summary>
        /// Declared before Language so that the grammar exists when the static LanguageData is
        /// built from it.
        /// </summary>
        private static readonly FieldComputerExpressionGrammar Grammar = new FieldComputerExpressionGrammar();
        private static readonly LanguageData Language = new LanguageData(Grammar);
    }
}
