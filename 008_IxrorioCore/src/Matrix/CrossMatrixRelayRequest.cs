/*
 * Immutable carrier that pairs a matrix with an optional function computing an object from it. The
 * function is null when omitted.
 */
using System;

namespace Ixrorio.Core.Matrix
{
    public class CrossMatrixRelayRequest
    {
        public CrossMatrixRelayRequest(IMatrix matrix, Func<IMatrix, object> func = null)
        {
            Matrix = matrix;
            Function = func;
        }

        public Func<IMatrix, object> Function
        {
            get; private set;
        }

        public IMatrix Matrix
        {
            get;
            private set;
        }
    }
}
