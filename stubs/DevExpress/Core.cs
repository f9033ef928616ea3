// Stand-in for DevExpress WPF (commercial, not served here): only the members the project calls,
// written from its callers, on WPF's own base classes, with no drawing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace DevExpress
{
    /// <summary>Registers the stand-in's dependency properties in one line each.</summary>
    internal static class Dp
    {
        internal static DependencyProperty Register<T>(string name, Type owner, T defaultValue = default(T),
            PropertyChangedCallback changed = null, bool twoWay = false)
        {
            var options = twoWay ? FrameworkPropertyMetadataOptions.BindsTwoWayByDefault : FrameworkPropertyMetadataOptions.None;
            return DependencyProperty.Register(name, typeof(T), owner, new FrameworkPropertyMetadata(defaultValue, options, changed));
        }

        internal static DependencyProperty RegisterAttached<T>(string name, Type owner, T defaultValue = default(T),
            bool inherits = false)
        {
            var options = inherits ? FrameworkPropertyMetadataOptions.Inherits : FrameworkPropertyMetadataOptions.None;
            return DependencyProperty.RegisterAttached(name, typeof(T), owner, new FrameworkPropertyMetadata(defaultValue, options));
        }
    }
}

namespace DevExpress.Xpf.Core
{
    /// <summary>
    /// The splash screen. Nothing here shows one (that would be drawing), so IsActive only turns
    /// false on Close.
    /// </summary>
    public static class DXSplashScreen
    {
        public static bool IsActive { get; private set; }

        public static void Close()
        {
            IsActive = false;
        }
    }

    /// <summary>Holds the application theme name; no theme is drawn here.</summary>
    public static class ApplicationThemeHelper
    {
        public static string ApplicationThemeName { get; set; }
    }

    /// <summary>A display name attribute whose names may come from a resource manager.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class DXDisplayNameAttribute : DisplayNameAttribute
    {
        public static bool UseResourceManager { get; set; }
    }

    /// <summary>Switch for clearing UI automation events.</summary>
    public static class ClearAutomationEventsHelper
    {
        public static bool IsEnabled { get; set; }
    }

    public class ValueChangedEventArgs<T> : EventArgs
    {
        public ValueChangedEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; }
        public T NewValue { get; }
    }

    /// <summary>
    /// Base of the theme-key markup extensions used as x:Key in run-time XAML. Two keys are the
    /// same resource key when their type, theme name and resource key agree.
    /// </summary>
    public abstract class ThemeKeyExtensionBase<TKey> : System.Windows.ResourceKey where TKey : struct
    {
        public string ThemeName { get; set; }

        public TKey ResourceKey { get; set; }

        public override Assembly Assembly => GetType().Assembly;

        public override bool Equals(object obj)
        {
            return obj is ThemeKeyExtensionBase<TKey> other && other.GetType() == GetType()
                   && other.ThemeName == ThemeName && other.ResourceKey.Equals(ResourceKey);
        }

        public override int GetHashCode()
        {
            return (ThemeName ?? string.Empty).GetHashCode() ^ ResourceKey.GetHashCode();
        }

        public override string ToString()
        {
            return GetType().Name + ":" + ThemeName + ":" + ResourceKey;
        }
    }
}

namespace DevExpress.Xpf.Core.Native
{
    /// <summary>Walks a visual tree depth first, the root first, children in order.</summary>
    public class VisualTreeEnumerator
    {
        private readonly Stack<DependencyObject> _pending = new Stack<DependencyObject>();

        public VisualTreeEnumerator(DependencyObject root)
        {
            if (root != null)
            {
                _pending.Push(root);
            }
        }

        public DependencyObject Current { get; private set; }

        public bool MoveNext()
        {
            if (_pending.Count == 0)
            {
                Current = null;
                return false;
            }

            Current = _pending.Pop();
            if (Current is Visual || Current is Visual3D)
            {
                for (var i = VisualTreeHelper.GetChildrenCount(Current) - 1; i >= 0; i--)
                {
                    _pending.Push(VisualTreeHelper.GetChild(Current, i));
                }
            }

            return true;
        }
    }
}
