/*
 * Runs items one at a time, in FIFO order, through a caller-supplied async runner. _refCount
 * counts items that are queued or in process. Only the Enqueue that raises it from zero starts a
 * processing chain. Each finished Process decrements the count and dequeues the next item, so the
 * chain continues until the queue is empty. Monitor locks are reentrant, so the nested locking in
 * Enqueue, Dequeue and Process does not deadlock.
 */
using System;
using System.Collections.Generic;

namespace Meldemex.Core.Threading
{
    public class AsyncWorkerQueue<T>
    {
        /// <summary>
        /// Counts items enqueued but not yet finished, including the one currently running; IsBusy
        /// reads it without taking the lock.
        /// </summary>
        private int _refCount;
        private readonly object _syncRoot = new Object();
        private readonly System.Collections.Generic.Queue<T> _innerQueue = new System.Collections.Generic.Queue<T>();

        private readonly Action<T> _processItemAction;
        private readonly Action<Action> _doAsyncAction;

        public AsyncWorkerQueue(Action<T> processItemAction, Action<Action> doAsyncAction)
        {
            _processItemAction = processItemAction;
            _doAsyncAction = doAsyncAction;
        }

        public bool IsBusy => _refCount > 0;

        public void Enqueue(T item)
        {
            lock (_syncRoot)
            {
                _refCount++;

                _innerQueue.Enqueue(item);

                // For example, the first Enqueue moves the count from 0 to 1 and starts
                // processing; a second one moves it to 2 and only waits in the queue.
                if (_refCount == 1)
                    Dequeue();
            }
        }

        private void Dequeue()
        {
            lock (_syncRoot)
            {
                // Reaching zero after the decrement in Process means nothing is left, so the chain
                // stops until the next Enqueue.
                if (_refCount == 0)
                    return;

                var item = _innerQueue.Dequeue();

                _doAsyncAction.Invoke(() => Process(item));
            }
        }

        private void Process(T item)
        {
            try
            {
                _processItemAction.Invoke(item);
            }
            finally
            {
                lock (_syncRoot)
                {
                    _refCount--;
                    Dequeue();
                }
            }
        }
    }
}
