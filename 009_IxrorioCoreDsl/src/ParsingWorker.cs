/*
 * Turns expression text into an Irony AST root, caching one tree per distinct expression string in
 * a thread-safe dictionary. Parse consults the cache, and ParseInternal runs the parser only on a
 * miss. Parser exceptions and grammar errors both surface as IxrorioException. A grammar error
 * reports the first parser message's position and text, followed by the full source.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Irony;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl
{
    public class ParsingWorker : IParsingWorker
    {
        private readonly ConcurrentDictionary<string, AstNode> _parseTrees = new ConcurrentDictionary<string, AstNode>();

        public AstNode Parse(string expression, Parser parser)
        {
            // The key is the expression text alone, so a later call with a different parser still
            // gets the first cached tree; a throw caches nothing.
            return _parseTrees.GetOrAdd(expression, key => ParseInternal(key, parser));
        }

        private static AstNode ParseInternal(string expression, Parser parser)
        {
            // A null parser yields null, and that null is cached for this expression.
            if (parser == null) return null;
            ParseTree parseTree = null;
            try
            {
                parseTree = parser.Parse(expression);
            }
            catch (Exception e)
            {
                throw new IxrorioException(e, "Error parsing expression.");
            }

            if (parseTree == null) return null;
            if (parseTree.HasErrors())
            {
                // Only the first message is reported, even when the tree holds several.
                LogMessage error = parseTree.ParserMessages.First();
                throw new IxrorioException(Sanitize(
                    $"At position {error.Location.Position}, {error.Message}{Environment.NewLine}{Environment.NewLine}" +
                    parseTree.SourceText));
            }
            return (AstNode)parseTree.Root.AstNode;
        }
        private static string Sanitize(string errorMessage)
        {
            // Doubles every brace, so "{x}" becomes "{{x}}", the escaped form in .NET composite
            // format strings.
            return errorMessage.Replace("{", "{{").Replace("}", "}}");
        }
    }
}
