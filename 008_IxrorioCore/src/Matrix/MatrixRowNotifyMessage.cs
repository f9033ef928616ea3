/*
 * Groups the message types that can be sent through MatrixRowNotify. Most are empty markers. The
 * two completion messages also carry a callback.
 */
using System;

namespace Ixrorio.Core.Matrix
{
    public class MatrixRowNotifyMessage
    {
        public class Move
        {
        }

        public class RowEditCompleted
        {
            public RowEditCompleted()
            {
                // OnSuccess starts as a no-op, so a receiver can invoke it without a null check
                // unless someone sets it to null.
                OnSuccess = () => { };     
            }

            public Action OnSuccess { get; set; }
        }

        public class IsDirtyChanged
        {
        }

        public class EditComplete
        {
        }


        public class RowAddCompleted
        {
            public RowAddCompleted()
            {
                OnSuccess = () => { };
            }

            public Action OnSuccess { get; set; }
        }
    }
}
