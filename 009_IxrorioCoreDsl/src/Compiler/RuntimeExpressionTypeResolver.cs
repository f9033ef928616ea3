/*
 * Finds the result type of a DSL expression by parsing it and passing the tree to the type
 * resolver.
 */
using System;
using Ixrorio.Core.Dsl.ExpressionBuilding;

namespace Ixrorio.Core.Dsl.Compiler
{
    public class RuntimeExpressionTypeResolver : IRuntimeExpressionTypeResolver
    {
        private readonly IExpressionTypeResolver _resolver;
        private readonly ICommonDslParser _parser;

        public RuntimeExpressionTypeResolver(IExpressionTypeResolver resolver,
            ICommonDslParser parser)
        {
            _resolver = resolver;
            _parser = parser;
        }

        public Type GetTypeFor(string expression)
        {
            // Each call parses the text again; this class keeps no cache.
            var node = _parser.Parse(expression);
            return _resolver.GetTypeFor(node);
        }
    }
}
