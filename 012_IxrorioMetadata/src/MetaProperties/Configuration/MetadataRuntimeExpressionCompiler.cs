/*
 * Wraps an IRuntimeExpressionCompiler behind the metadata-specific interface, passing each
 * expression string straight to it and returning the compiled delegate unchanged.
 */
using System;
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Dsl.Compiler;

namespace Ixrorio.Metadata.MetaProperties.Configuration {
  public class MetadataRuntimeExpressionCompiler : IMetadataRuntimeExpressionCompiler {
    private readonly IRuntimeExpressionCompiler _runtimeExpressionCompiler;

    /// <summary>
    /// Adds no caching or checks of its own.
    /// </summary>
    public Func<IExpressionContext, object> Compile(string expression) {
      return _runtimeExpressionCompiler.Compile(expression);
    }

    public MetadataRuntimeExpressionCompiler(IRuntimeExpressionCompiler runtimeExpressionCompiler) {
      _runtimeExpressionCompiler = runtimeExpressionCompiler;
    }
  }
}
