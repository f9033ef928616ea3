// Stand-in for Caliburn.Micro: the served Caliburn.Micro.Core 5 has only the async API and no WPF
// part, and the code calls the synchronous API. Only the members the code calls, written from its callers.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Caliburn.Micro
{
    public interface IWindowManager
    {
        /// <summary>Shows the model's view as a modal window; returns its dialog result.</summary>
        bool? ShowDialog(object rootModel, object context = null);

        void ShowWindow(object rootModel, object context = null);
    }

    /// <summary>
    /// Shows a view model in a window: its view (found by ViewLocator) when that is a window,
    /// otherwise a plain window holding the view. The window's title follows the screen's
    /// DisplayName, and the screen lives as long as the window.
    /// </summary>
    public class WindowManager : IWindowManager
    {
        public virtual bool? ShowDialog(object rootModel, object context = null)
        {
            return CreateWindow(rootModel, true, context).ShowDialog();
        }

        public virtual void ShowWindow(object rootModel, object context = null)
        {
            CreateWindow(rootModel, false, context).Show();
        }

        private static Window CreateWindow(object rootModel, bool isDialog, object context)
        {
            var view = ViewLocator.LocateForModel(rootModel, null, context);
            var window = view as Window;
            var owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive && w != window);

            if (window == null)
            {
                window = new Window
                {
                    Content = view,
                    SizeToContent = SizeToContent.WidthAndHeight,
                    WindowStartupLocation = owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen
                };
                if (owner != null)
                    window.Owner = owner;
            }
            else if (isDialog && owner != null)
            {
                window.Owner = owner;
            }

            ViewModelBinder.Bind(rootModel, window, view as FrameworkElement ?? window, context);

            if (rootModel is Screen screen)
            {
                if (BindingOperations.GetBindingBase(window, Window.TitleProperty) == null)
                    window.SetBinding(Window.TitleProperty, new Binding(nameof(Screen.DisplayName)) { Mode = BindingMode.OneWay });
                new WindowConductor(screen, window);
            }

            return window;
        }

        /// <summary>
        /// Activates the screen with its window; a user closing the window asks the screen first
        /// and then closes it, and a screen closed by its code closes the window.
        /// </summary>
        private sealed class WindowConductor
        {
            private readonly Screen model;
            private readonly Window view;
            private bool closingFromModel;
            private bool closeApproved;

            public WindowConductor(Screen model, Window view)
            {
                this.model = model;
                this.view = view;

                model.Activate();
                view.Closing += OnClosing;
                view.Closed += OnClosed;
                model.Deactivated += OnDeactivated;
            }

            private void OnClosing(object sender, CancelEventArgs e)
            {
                if (e.Cancel || closingFromModel)
                    return;
                if (closeApproved)
                {
                    closeApproved = false;
                    return;
                }

                // A screen may answer at once or later; a later yes closes the window then.
                var inClosing = true;
                bool? answer = null;
                model.CanClose(canClose => Execute.OnUIThread(() =>
                {
                    if (inClosing)
                    {
                        answer = canClose;
                        return;
                    }

                    if (canClose)
                    {
                        closeApproved = true;
                        view.Close();
                    }
                }));
                inClosing = false;
                e.Cancel = answer != true;
            }

            private void OnClosed(object sender, EventArgs e)
            {
                view.Closing -= OnClosing;
                view.Closed -= OnClosed;
                model.Deactivated -= OnDeactivated;
                if (!closingFromModel)
                    ((IDeactivate)model).Deactivate(true);
            }

            private void OnDeactivated(bool wasClosed)
            {
                if (!wasClosed)
                    return;

                closingFromModel = true;
                view.Close();
            }
        }
    }
}
