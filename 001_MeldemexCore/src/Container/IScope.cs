/*
 * Extends IExpressionScope with existence checks, lookups by RegistryKey, closed-generic lookup
 * from an open generic type plus its type arguments, and configuration callbacks for a single
 * call. Try forms return a bool and place the result in an out parameter.
 */
using System;

namespace Meldemex.Core.Container
{
    public interface IScope : IExpressionScope
    {
        bool Has(Type pluginType);
        bool Has<T>();
        bool Has(RegistryKey key);

        bool TryGet<T>(out T instance);

        object Get(RegistryKey key);
        bool TryGet(RegistryKey key, out object instance);

        object[] GetAll(RegistryKey key);
        bool TryGetAll<T>(out T[] instances);
        bool TryGetAll(RegistryKey key, out object[] instances);

        object Get(Type openGenericType, Type[] genericTypeArguments);
        bool TryGet(Type openGenericType, Type[] genericTypeArguments, out object instance);

        T Get<T>(Action<IConfigExpression> config);
        object Get(RegistryKey key, Action<IConfigExpression> config);
    }
}
