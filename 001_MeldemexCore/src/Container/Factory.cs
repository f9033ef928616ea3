/*
 * Adapts an IContainer to IFactory<T>, resolving T through the container on each call by casting
 * it to IExpressionScope or IScope.
 */
using System;
using System.Collections.Generic;

namespace Meldemex.Core.Container
{
    public class Factory<T> : IFactory<T>
    {
        private readonly IContainer _container;

        public Factory(IContainer container)
        {
            this._container = container;
        }

        public T Create()
        {
            return ((IExpressionScope)_container).Get<T>();
        }

        /// <summary>
        /// Create(config) and Get(config) make the same call, so they behave alike.
        /// </summary>
        public T Create(Action<IConfigExpression> config)
        {
            return ((IScope)_container).Get<T>(config);
        }

        public IEnumerable<T> GetAll()
        {
            return ((IExpressionScope)_container).GetAll<T>();
        }

        /// <summary>
        /// Each call builds a new child container from config and returns every T resolved from it;
        /// the child is not kept.
        /// </summary>
        public IEnumerable<T> GetAll(Action<IConfigExpression> config)
        {
            return ((IExpressionScope)_container.CreateChildContainer(config)).GetAll<T>();
        }

        public T Get(Action<IConfigExpression> config)
        {
            return ((IScope)_container).Get<T>(config);
        }

        public bool TryGet(out T instance)
        {
            return ((IScope)_container).TryGet<T>(out instance);
        }

        /// <summary>
        /// Failure handling and the empty-result case follow the container's TryGetAll.
        /// </summary>
        public bool TryGetAll(out T[] instances)
        {
            return ((IScope)_container).TryGetAll(out instances);
        }
    }
}
