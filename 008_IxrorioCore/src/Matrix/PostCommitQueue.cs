/*
 * Holds at most one pending action: QueueAction throws while one is already waiting. Execute
 * dequeues each action before running it, so an action queued while Execute runs also runs before
 * Execute returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Core.Matrix
{
    public class PostCommitQueue
    {
        private readonly Queue<Action> _queue = new Queue<Action>();

        public void QueueAction(Action action)
        {
            if(_queue.Any()) throw new Exception("Only one action allowed at this time");
            _queue.Enqueue(action);
        }

        public void Execute()
        {
            while (_queue.Any())
            {
                var next = _queue.Dequeue();
                next();
            }
        }
    }
}
