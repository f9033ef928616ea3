// Stand-in for System.Windows.Interactivity (Blend SDK), which is not served here.
// Only the members the code calls, written from its callers.
using System;
using System.Windows.Media.Animation;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// A piece of behaviour attached to one element of type T: Attach sets AssociatedObject and
    /// calls OnAttached, Detach calls OnDetaching and clears it.
    /// </summary>
    public abstract class Behavior<T> : Animatable where T : DependencyObject
    {
        private T associatedObject;

        protected T AssociatedObject => associatedObject;

        public void Attach(DependencyObject dependencyObject)
        {
            if (ReferenceEquals(dependencyObject, associatedObject))
                return;
            if (associatedObject != null)
                throw new InvalidOperationException($"{GetType().Name} is already attached to an element.");
            if (!(dependencyObject is T element))
                throw new InvalidOperationException($"{GetType().Name} attaches only to {typeof(T).Name}.");

            associatedObject = element;
            OnAttached();
        }

        public void Detach()
        {
            if (associatedObject == null)
                return;
            OnDetaching();
            associatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }
}
