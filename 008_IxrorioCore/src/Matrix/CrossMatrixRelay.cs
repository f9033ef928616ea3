/*
 * Immutable carrier that pairs a target matrix with an optional property edit and an optional
 * action to run against that matrix. Both optional parts are null when omitted.
 */
using System;

namespace Ixrorio.Core.Matrix
{
    public class CrossMatrixRelay
    {
        public CrossMatrixRelay(IMatrix matrix, MatrixPropertyEdit edit = null, Action<IMatrix> action = null)
        {
            Matrix = matrix;
            Edit = edit;
            Action = action;
        }

        public MatrixPropertyEdit Edit
        {
            get; private set;
        }

        public Action<IMatrix> Action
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
