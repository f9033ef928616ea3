// Stand-in for Caliburn.Micro: the served Caliburn.Micro.Core 5 has only the async API and no WPF
// part, and the code calls the synchronous API. Only the members the code calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Caliburn.Micro
{
    /// <summary>The assemblies searched for views; the bootstrapper fills it.</summary>
    public static class AssemblySource
    {
        public static readonly IList<Assembly> Instance = new List<Assembly>();
    }

    /// <summary>Where views are looked up in the container; the bootstrapper sets it.</summary>
    internal static class IoC
    {
        internal static Func<Type, IEnumerable<object>> GetAllInstances;
    }

    /// <summary>
    /// Finds the view of a view model by name: the view type is the view-model type's full name
    /// with its ending ViewModel made View (Shell.RootViewModel gives Shell.RootView).
    /// </summary>
    public static class ViewLocator
    {
        public static Func<Type, DependencyObject, object, UIElement> LocateForModelType = (modelType, displayLocation, context) =>
        {
            var viewType = FindViewType(modelType);
            return viewType == null
                ? new TextBlock { Text = $"Cannot find a view for {modelType}." }
                : GetOrCreateViewType(viewType);
        };

        /// <summary>
        /// The container's instance of the view type when it has one, otherwise a new one.
        /// </summary>
        public static UIElement GetOrCreateViewType(Type viewType)
        {
            var view = IoC.GetAllInstances?.Invoke(viewType)?.OfType<UIElement>().FirstOrDefault();
            if (view == null)
            {
                if (viewType.IsInterface || viewType.IsAbstract || !typeof(UIElement).IsAssignableFrom(viewType))
                    return new TextBlock { Text = $"Cannot create {viewType.FullName}." };
                view = (UIElement)Activator.CreateInstance(viewType);
            }

            // A view whose constructor does not load its XAML is loaded here; loading twice is a no-op.
            viewType.GetMethod("InitializeComponent", BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null)
                ?.Invoke(view, null);
            return view;
        }

        internal static UIElement LocateForModel(object model, DependencyObject displayLocation, object context)
        {
            return LocateForModelType(model.GetType(), displayLocation, context);
        }

        private static Type FindViewType(Type modelType)
        {
            var name = modelType.FullName;
            if (name == null)
                return null;
            var arity = name.IndexOf('`');
            if (arity >= 0)
                name = name.Substring(0, arity);
            if (!name.EndsWith("ViewModel", StringComparison.Ordinal))
                return null;

            var viewName = name.Substring(0, name.Length - "Model".Length);
            return AssemblySource.Instance.Concat(new[] { modelType.Assembly })
                .Select(assembly => assembly.GetType(viewName))
                .FirstOrDefault(type => type != null);
        }
    }

    /// <summary>
    /// Joins a view to its view model: the view gets the model as DataContext, the screen learns
    /// its view, and a ContentControl named like a property of the model shows the view of that
    /// property's value (a conductor's ActiveItem, for example).
    /// </summary>
    internal static class ViewModelBinder
    {
        private static readonly DependencyProperty ModelProperty = DependencyProperty.RegisterAttached(
            "Model", typeof(object), typeof(ViewModelBinder), new PropertyMetadata(null, OnModelChanged));

        /// <param name="view">The view shown, maybe a window made to hold the model's own view.</param>
        /// <param name="ownView">The model's own view.</param>
        internal static void Bind(object model, FrameworkElement view, FrameworkElement ownView, object context)
        {
            view.DataContext = model;
            BindContentControls(model, ownView);
            (model as Screen)?.AttachView(view, ownView, context);
        }

        private static void BindContentControls(object model, FrameworkElement view)
        {
            foreach (var property in model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (view.FindName(property.Name) is ContentControl host
                    && !(host is ButtonBase) && !(host is Window)
                    && BindingOperations.GetBindingBase(host, ContentControl.ContentProperty) == null)
                {
                    host.SetBinding(ModelProperty, new Binding(property.Name) { Mode = BindingMode.OneWay });
                }
            }
        }

        private static void OnModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var host = (ContentControl)d;
            if (e.NewValue == null)
            {
                host.Content = null;
                return;
            }

            var view = ViewLocator.LocateForModel(e.NewValue, host, null);
            if (view is FrameworkElement element)
                Bind(e.NewValue, element, element, null);
            host.Content = view;
        }
    }
}
