using System;
using Caliburn.Micro;
using Meldemex.Core.Helpers;
using Meldemex.Core.ProxyGeneration;

namespace Meldemex.Ui.Core.MVVM
{
    /// <summary>
    /// Caliburn screen whose virtual properties raise PropertyChanged on their own: the container
    /// builds it as a proxy (IAutoNotifyPropertyChanged) that calls TriggerPropertyChanged after
    /// each setter.
    /// </summary>
    public abstract class AutoScreen : Screen, IAutoNotifyPropertyChanged
    {
        public void TriggerPropertyChanged(string propertyName)
        {
            NotifyOfPropertyChange(propertyName);
        }

        /// <summary>
        /// No change is raised until the result is disposed.
        /// </summary>
        public IDisposable SuppressNotifyPropertyChanged()
        {
            return AutoNotify.Suppress(this);
        }
    }

    /// <summary>
    /// Conductor with one active item, auto-notifying like AutoScreen.
    /// </summary>
    public abstract class AutoConductor<T> : Conductor<T>, IAutoNotifyPropertyChanged where T : class
    {
        public void TriggerPropertyChanged(string propertyName)
        {
            NotifyOfPropertyChange(propertyName);
        }

        public IDisposable SuppressNotifyPropertyChanged()
        {
            return AutoNotify.Suppress(this);
        }
    }

    /// <summary>
    /// Conductor of a collection of items with one of them active, auto-notifying like AutoScreen.
    /// </summary>
    public abstract class AutoConductorOneActive<T> : Conductor<T>.Collection.OneActive, IAutoNotifyPropertyChanged where T : class
    {
        public void TriggerPropertyChanged(string propertyName)
        {
            NotifyOfPropertyChange(propertyName);
        }

        public IDisposable SuppressNotifyPropertyChanged()
        {
            return AutoNotify.Suppress(this);
        }
    }

    internal static class AutoNotify
    {
        /// <summary>
        /// Turns notification off and, on dispose, back to what it was, so nested uses keep it off.
        /// </summary>
        public static IDisposable Suppress(PropertyChangedBase target)
        {
            var wasNotifying = target.IsNotifying;
            target.IsNotifying = false;
            return new DisposableActionInvoker(() => target.IsNotifying = wasNotifying);
        }
    }
}
