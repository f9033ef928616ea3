/*
 * Parses a DSL expression and passes the resulting tree to a transformer that turns it into text
 * for a given culture.
 */
using System.Globalization;
using Ixrorio.Core.Dsl.ExpressionBuilding;

namespace Ixrorio.Core.Dsl.Compiler
{
    public class CultureDependentExpressionCompiler : ICultureDependentExpressionCompiler
    {
        private readonly ICommonDslParser _parser;
        private readonly ICultureDependentExpressionTransformer _transformer;

        public CultureDependentExpressionCompiler(ICommonDslParser parser, ICultureDependentExpressionTransformer transformer)
        {
            _parser = parser;
            _transformer = transformer;
        }

        public string Compile(string dslExpression, CultureInfo cultureInfo)
        {
            // Null or empty input returns an empty string without calling the parser.
            if (string.IsNullOrEmpty(dslExpression))
            {
                return string.Empty;
            }

            var rootNode = _parser.Parse(dslExpression);
            // The culture is only passed through. All culture-specific handling happens inside the
            // transformer.
            return _transformer.Transform(rootNode, cultureInfo);
        }
    }
}
