/*
 * Compiles an expression string for a parent and property into a delegate over IExpressionScope.
 */
using System;
using Meldemex.Core.Container;

namespace Ixrorio.Metadata.MetaProperties
{
    public interface IMetadataExpressionCompiler
    {
        Func<IExpressionScope, object> CompileExpression(
            string parent, string property, string value);
    }
}
