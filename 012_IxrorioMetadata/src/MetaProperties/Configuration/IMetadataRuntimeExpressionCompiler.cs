namespace Ixrorio.Metadata.MetaProperties.Configuration
{
    using System;
    using Core.Dsl;

    /// <summary>
    /// Provides functionality to compile and get the runtime function to evaluate an expression
    /// </summary>
    public interface IMetadataRuntimeExpressionCompiler
    {
        /// <summary>
        /// Provides a function to run the expression
        /// </summary>
        /// <param name="expression">The expression to compile and return the runtime function for</param>
        /// <returns>A function to execute the expression</returns>
        Func<IExpressionContext, object> Compile(string expression);
    }
}
