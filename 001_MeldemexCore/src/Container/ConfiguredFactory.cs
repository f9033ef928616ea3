/*
 * Wraps one fixed value as an IFactory<T>. Every create, get and enumerate call returns that same
 * value, and both Try methods always succeed.
 */
using System;
using System.Collections.Generic;

namespace Meldemex.Core.Container
{
    public class ConfiguredFactory<T> : IFactory<T>
    {
        private readonly T _item;

        public ConfiguredFactory(T item)
        {
            _item = item;
        }

        public T Create()
        {
            return _item;
        }

        /// <summary>
        /// The config action is never invoked, and the stored value comes back unchanged.
        /// </summary>
        public T Create(Action<IConfigExpression> config)
        {
            return _item;
        }

        public IEnumerable<T> GetAll()
        {
            return new T[] { _item };
        }

        public IEnumerable<T> GetAll(Action<IConfigExpression> config)
        {
            return new T[] { _item };
        }

        public T Get(Action<IConfigExpression> config)
        {
            return _item;
        }

        public bool TryGet(out T instance)
        {
            instance = this._item;
            return true;
        }

        /// <summary>
        /// Always yields a one-element array, even when the stored value is null.
        /// </summary>
        public bool TryGetAll(out T[] instances)
        {
            instances = new T[] { this._item };
            return true;
        }
    }
}
