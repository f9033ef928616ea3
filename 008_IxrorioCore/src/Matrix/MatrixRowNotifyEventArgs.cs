/*
 * Event data for a row notification: the row that raised it and an arbitrary message object, both
 * fixed at construction.
 */
using System;

namespace Ixrorio.Core.Matrix
{
    public class MatrixRowNotifyEventArgs : EventArgs
    {
        public MatrixRowNotifyEventArgs(IMatrixRow row, object notifyMessage)
        {
            Message = notifyMessage;
            MatrixRow = row;
        }
        public IMatrixRow MatrixRow { get; private set; }
        public object Message { get; private set; }
    }
}
