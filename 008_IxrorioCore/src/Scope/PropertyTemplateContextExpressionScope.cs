/*
 * Passes every request through to another IExpressionScope unchanged, so an existing scope can be
 * used where an IPropertyTemplateContextExpressionScope is required. Only DisplayName is kept
 * locally.
 */
using System;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core;

namespace Ixrorio.Core.Scope
{
    [ExcludeFromScan]
    public class PropertyTemplateContextExpressionScope : IPropertyTemplateContextExpressionScope
    {
        private readonly IExpressionScope _scope;

        public PropertyTemplateContextExpressionScope(IExpressionScope scope)
        {
            // DisplayName is read once here, so a later change on the inner scope does not show
            // through.
            DisplayName = scope.DisplayName;
            _scope = scope;
        }

        public string DisplayName { get; private set; }

        public T Get<T>()
        {
            // Routes through Get(Type) and casts, so a null from the inner scope throws when T is
            // a value type.
            return (T) Get(typeof (T));
        }

        public object Get(Type type)
        {
            return _scope.Get(type);
        }

        public T[] GetAll<T>()
        {
            return _scope.GetAll<T>();
        }

        public object[] GetAll(Type type)
        {
            return _scope.GetAll(type);
        }

        public bool TryGet(Type pluginType, out object instance)
        {
            return _scope.TryGet(pluginType, out instance);
        }

        public bool TryGetAll(Type pluginType, out object[] instances)
        {
            return _scope.TryGetAll(pluginType, out instances);
        }
    }
}
