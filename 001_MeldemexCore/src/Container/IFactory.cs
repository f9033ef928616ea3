/*
 * Generic factory over T. It creates or fetches one instance or all of them, with optional
 * configuration callbacks, and its Try variants report success through a bool.
 */
using System;
using System.Collections.Generic;

namespace Meldemex.Core.Container
{
    public interface IFactory<T>
    {
        T Create();

        T Create(Action<IConfigExpression> config);

        IEnumerable<T> GetAll();

        IEnumerable<T> GetAll(Action<IConfigExpression> config);

        T Get(Action<IConfigExpression> config);

        bool TryGet(out T instance);

        bool TryGetAll(out T[] instances);
    }
}
