/*
 * Wraps a compiled metadata expression in a delegate that runs it through the scope's expression
 * context service, keyed by parent and property. Compilation happens once, when CompileExpression
 * is called; the returned delegate can then run many times against different scopes.
 */
using System;
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Dsl;
using Ixrorio.Metadata.MetaProperties.Configuration;

namespace Ixrorio.Metadata.MetaProperties
{
    public class MetadataExpressionCompiler : IMetadataExpressionCompiler
    {
        private readonly IMetadataRuntimeExpressionCompiler _compiler;
        public MetadataExpressionCompiler(IMetadataRuntimeExpressionCompiler compiler)
        {
            _compiler = compiler;
        }

        public Func<IExpressionScope, object> CompileExpression(string parent, string property, string value)
        {
            // The key is built once and captured, so every run of the delegate reports the same
            // parent/property pair to the service.
            var mpk = new MetaPropertyKey(new MetaParentKey(parent), property);
            var compiledFunc = _compiler.Compile(value);
            // The service is not resolved here; it is fetched from the scope given to GetValue,
            // through that scope's Get call.
            var lazyExprServer = new LazyWithInitializationArg<IExpressionContextService, IExpressionScope>(es =>
            {
                return es.Get<IExpressionContextService>();
            }, true);

            return es =>
            {
                var exprService = lazyExprServer.GetValue(es);
                return exprService.Execute(compiledFunc, es, mpk);
            };
        }
    }
}
