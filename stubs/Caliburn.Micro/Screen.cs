// Stand-in for Caliburn.Micro: the served Caliburn.Micro.Core 5 has only the async API and no WPF
// part, and the code calls the synchronous API. Only the members the code calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Windows;

namespace Caliburn.Micro
{
    public interface IDeactivate
    {
        /// <summary>
        /// Deactivates; with close true the screen is also closed and forgets its views.
        /// </summary>
        void Deactivate(bool close);
    }

    /// <summary>
    /// A view model with a lifecycle: initialized once on its first activation, then activated and
    /// deactivated by its conductor or window, and closed through TryClose.
    /// </summary>
    public class Screen : PropertyChangedBase, IDeactivate
    {
        private static readonly object DefaultContext = new object();
        private readonly Dictionary<object, object> views = new Dictionary<object, object>();
        private string displayName;
        private bool isActive;
        private bool isInitialized;

        public Screen()
        {
            displayName = GetType().FullName;
        }

        public virtual string DisplayName
        {
            get { return displayName; }
            set
            {
                displayName = value;
                NotifyOfPropertyChange(nameof(DisplayName));
            }
        }

        public bool IsActive
        {
            get { return isActive; }
            private set
            {
                isActive = value;
                NotifyOfPropertyChange(nameof(IsActive));
            }
        }

        /// <summary>The conductor that holds this screen, if any.</summary>
        internal object Parent { get; set; }

        /// <summary>Raised after each deactivation; the argument tells whether it closed the screen.</summary>
        internal event Action<bool> Deactivated;

        private static ILog Log => LogManager.GetLog(typeof(Screen));

        internal void Activate()
        {
            if (IsActive)
                return;

            if (!isInitialized)
            {
                isInitialized = true;
                OnInitialize();
            }

            IsActive = true;
            Log.Info("Activating {0}.", this);
            OnActivate();
        }

        void IDeactivate.Deactivate(bool close)
        {
            // An inactive screen may still be closed once it has been initialized.
            if (!IsActive && !(isInitialized && close))
                return;

            IsActive = false;
            Log.Info("Deactivating {0}.", this);
            OnDeactivate(close);
            Deactivated?.Invoke(close);

            if (close)
            {
                views.Clear();
                Log.Info("Closed {0}.", this);
            }
        }

        /// <summary>
        /// Asks whether the screen may close; the answer goes to the callback, which may be called
        /// later. A plain screen always agrees.
        /// </summary>
        public virtual void CanClose(Action<bool> callback)
        {
            callback(true);
        }

        /// <summary>
        /// Closes the screen: through its conductor when it has one, otherwise through its view
        /// (a window gets the dialog result, when one is given, or is closed).
        /// </summary>
        public virtual void TryClose(bool? dialogResult = null)
        {
            Execute.OnUIThread(() => Close(dialogResult));
        }

        private void Close(bool? dialogResult)
        {
            if (Parent is IConductor conductor)
            {
                conductor.CloseItem(this);
                return;
            }

            foreach (var view in views.Values)
            {
                var type = view.GetType();
                var close = type.GetMethod("Close", Type.EmptyTypes);
                if (close != null)
                {
                    var result = dialogResult.HasValue ? type.GetProperty("DialogResult") : null;
                    if (result != null)
                        result.SetValue(view, dialogResult, null);
                    else
                        close.Invoke(view, null);
                    return;
                }

                var isOpen = type.GetProperty("IsOpen");
                if (isOpen != null)
                {
                    isOpen.SetValue(view, false, null);
                    return;
                }
            }

            Log.Info("TryClose needs a conductor, or a view with a Close method or an IsOpen property: {0}.", this);
        }

        /// <summary>
        /// Records a view shown for this screen under its context. OnViewLoaded gets loadedView (the
        /// screen's own view inside a window made for it) once it has loaded.
        /// </summary>
        internal void AttachView(object view, object loadedView, object context)
        {
            views[context ?? DefaultContext] = view;

            if (!(loadedView is FrameworkElement element))
                return;

            if (element.IsLoaded)
            {
                OnViewLoaded(element);
                return;
            }

            RoutedEventHandler handler = null;
            handler = (sender, e) =>
            {
                element.Loaded -= handler;
                OnViewLoaded(element);
            };
            element.Loaded += handler;
        }

        protected virtual void OnInitialize()
        {
        }

        protected virtual void OnActivate()
        {
        }

        protected virtual void OnDeactivate(bool close)
        {
        }

        protected virtual void OnViewLoaded(object view)
        {
        }
    }
}
