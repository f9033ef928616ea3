/*
 * Immutable pairing of a watched matrix property with a callback that takes a scope, an IdPair and
 * an object. BasicMatrixPropertyConfiguration returns instances of it from GetMatrixTriggers.
 */
using Meldemex.Core.Primitives;
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Core.Matrix
{
    public class MatrixTrigger
    {
        public MatrixTrigger(
            MatrixProperty watchProperty,
            Action<IMatrixScope, IdPair, object> action)
        {
            WatchProperty = watchProperty;
            Action = action;
        }

        public MatrixProperty WatchProperty { get; private set; }

        public Action<IMatrixScope, IdPair, object> Action { get; private set; }
    }
}
