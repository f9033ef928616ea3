/*
 * Recycles instances of T through a concurrent queue of wrappers. Get hands out a released wrapper
 * or builds a new one with the create function, and Release runs the de-init action and queues the
 * wrapper again. Inside this class, Object means the nested wrapper type, not System.Object.
 */
using System;
using System.Collections.Concurrent;

namespace Meldemex.Core.Collections
{
    public class ObjectPool<T>
    {
        #region Fields

        private readonly Func<T> _createFunc;
        private readonly Action<T> _deInitFunc;
        private readonly ConcurrentQueue<Object> _pool = new ConcurrentQueue<Object>();

        #endregion

        #region Constructors

        public ObjectPool(Func<T> createFunc, Action<T> deInitFunc)
        {
            _createFunc = createFunc;
            _deInitFunc = deInitFunc;
        }

        #endregion

        #region Public Methods

        public Object Get(Action<T> initFunc)
        {
            var item = Get();
            // Runs on every call, for new and reused items alike, so setup that Release undid is
            // redone here.
            initFunc(item.Value);
            return item;
        }

        public Object Get()
        {
            Object item;

            // The wrapper released earliest comes back first; an empty queue means a fresh one is
            // created, possibly on several threads at once.
            if (_pool.TryDequeue(out item))
            {
                return item;
            }

            return new Object(_createFunc());
        }

        public void Release(Object item)
        {
            _deInitFunc(item.Value);
            _pool.Enqueue(item);
        }

        public class Object
        {
            #region Constructors

            public Object(T item)
            {
                Value = item;
            }

            #endregion

            #region Public Properties

            public T Value { get; private set; }

            #endregion
        }

        #endregion
    }
}
