/*
 * Turns an expression string into an Irony AST. The whole literals true and false, in any case,
 * are first mapped to the grammar's .t./.f. tokens. The text and this instance's parser are then
 * handed to the injected parsing worker. Empty input returns null without parsing.
 */
namespace Ixrorio.DataViewer.Core.Dsl
{
    using System.Collections.Generic;

    using Irony.Interpreter.Ast;
    using Irony.Parsing;

    using Ixrorio.Core.Dsl;

    public class DataViewerDslParser : IDataViewerDslParser, IDslParser
    {
        private readonly IParsingWorker _parsingWorker;

        #region Init Irony grammar
        /// <summary>
        /// Static, so the grammar and language data are built once and shared by every instance;
        /// each instance gets its own Parser over them.
        /// </summary>
        private static readonly ReverseFieldComputerExpressionGrammar Grammar = new ReverseFieldComputerExpressionGrammar();
        private static readonly LanguageData Language = new LanguageData(Grammar);
        #endregion

        private readonly Parser _parser = new Parser(Language);

        public DataViewerDslParser(IParsingWorker parsingWorker)
        {
            _parsingWorker = parsingWorker;
        }

        /// <summary>
        /// Looked up with the lowercased whole expression, so "TRUE" becomes ".t." but "true AND
        /// [x]" is passed on unchanged.
        /// </summary>
        protected static Dictionary<string, string> ExpressionValuesSyntaxMap =
           new Dictionary<string, string>()
            {
                {"true", ".t."},
                {"false", ".f."},
            };

        public AstNode Parse(string expression)
        {
            if (string.IsNullOrEmpty(expression))
            {
                return null;
            }

            var expressionLower = expression.ToLower();
            if (ExpressionValuesSyntaxMap.ContainsKey(expressionLower))
            {
                expression = ExpressionValuesSyntaxMap[expressionLower];
            }

            return !string.IsNullOrEmpty(expression) ? _parsingWorker.Parse(expression, _parser) : null;
        }
    }
}
