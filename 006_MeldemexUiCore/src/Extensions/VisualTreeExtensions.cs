using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Meldemex.Ui.Core.Extensions
{
    /// <summary>
    /// Walks the WPF visual tree.
    /// </summary>
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// The nearest element above this one that is a T (a class or an interface), or null.
        /// </summary>
        public static T FindAncestor<T>(this DependencyObject element) where T : class
        {
            for (var parent = GetParent(element); parent != null; parent = GetParent(parent))
            {
                if (parent is T found)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Every element below this one, at any depth, that is of the given type.
        /// </summary>
        public static IEnumerable<DependencyObject> GetVisualChildren(this DependencyObject element, Type type)
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                if (type.IsInstanceOfType(child))
                    yield return child;
                foreach (var descendant in child.GetVisualChildren(type))
                    yield return descendant;
            }
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            return element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
        }
    }
}
