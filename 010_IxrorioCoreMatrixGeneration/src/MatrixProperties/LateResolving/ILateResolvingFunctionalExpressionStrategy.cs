/*
 * Takes a function of the same shape that TryGetAttributeFuncValue yields; CanHandle decides by
 * attribute name whether this strategy applies.
 */
using System;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.LateResolving
{
    public interface ILateResolvingFunctionalExpressionStrategy
    {
        bool CanHandle(string attribute);

        void ResolveExpression(MetaPropertyKey metaPropertyKey, Func<IExpressionScope, object> expr);
    }
}
