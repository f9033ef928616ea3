/*
 * Creates a T; the configuration callback defaults to null and may be omitted.
 */
using System;

namespace Meldemex.Core.Container
{
    public interface INewObjectFactory<T>
    {
        T Create(Action<IConfigExpression> config = null);
    }
}
