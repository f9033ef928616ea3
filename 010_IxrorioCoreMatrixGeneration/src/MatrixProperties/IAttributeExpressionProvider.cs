/*
 * Looks up a named attribute's expression for a meta property key using the Try pattern. The
 * result is either a function of the expression scope that yields a value, or an action that takes
 * a value, the scope and a callback.
 */
using System;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties
{
    public interface IAttributeExpressionProvider
    {
        bool TryGetAttributeFuncValue(MetaPropertyKey metaPropertyKey,
                                      string attribute,
                                      out Func<IExpressionScope, object> value);

        bool TryGetAttributeActionValue(MetaPropertyKey metaPropertyKey,
                                        string attribute,
                                        out Action<object, IExpressionScope, Action> value);
    }
}
