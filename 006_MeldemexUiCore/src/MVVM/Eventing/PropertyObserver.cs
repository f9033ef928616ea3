using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Meldemex.Core.Reflection;

namespace Meldemex.Ui.Core.MVVM.Eventing
{
    /// <summary>
    /// Runs actions when named properties of a source change:
    /// observer.OnChangeOf(x =&gt; x.Name).Do(source =&gt; ...). Each Do adds one more action for that
    /// property; actions run in the order added and receive the source.
    /// </summary>
    public class PropertyObserver<T> where T : INotifyPropertyChanged
    {
        public interface IAfterWhenChangePart
        {
            IAfterWhenChangePart Do(Action<T> action);
        }

        private readonly T _source;
        private readonly Dictionary<string, List<Action<T>>> _actions = new Dictionary<string, List<Action<T>>>();

        public PropertyObserver(T source)
        {
            _source = source;
            _source.PropertyChanged += OnPropertyChanged;
        }

        public IAfterWhenChangePart OnChangeOf(Expression<Func<T, object>> property)
        {
            return new AfterWhenChangePart(this, property.GetPropertyName());
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A copy, so an action that registers another one does not break the loop.
            if (e.PropertyName != null && _actions.TryGetValue(e.PropertyName, out var actions))
                foreach (var action in actions.ToArray())
                    action(_source);
        }

        private class AfterWhenChangePart : IAfterWhenChangePart
        {
            private readonly PropertyObserver<T> _observer;
            private readonly string _propertyName;

            public AfterWhenChangePart(PropertyObserver<T> observer, string propertyName)
            {
                _observer = observer;
                _propertyName = propertyName;
            }

            public IAfterWhenChangePart Do(Action<T> action)
            {
                if (!_observer._actions.TryGetValue(_propertyName, out var actions))
                    _observer._actions[_propertyName] = actions = new List<Action<T>>();
                actions.Add(action);
                return this;
            }
        }
    }
}
