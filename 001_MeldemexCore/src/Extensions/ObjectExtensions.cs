using System.Collections.Generic;
using System.Linq;

namespace Meldemex.Core.Extensions
{
    public static class ObjectExtensions
    {
        public static T As<T>(this object value) where T : class
        {
            return value as T;
        }

        public static bool IsNull(this object value)
        {
            return value == null;
        }

        public static bool IsNotNull(this object value)
        {
            return value != null;
        }

        public static bool NotNull(this object value)
        {
            return value != null;
        }

        public static bool IsInList<T>(this T value, params T[] list)
        {
            return list.Contains(value);
        }

        public static IEnumerable<T> WrapInEnumerable<T>(this T value)
        {
            yield return value;
        }

        /// <summary>
        /// The value itself when it is a T, otherwise null.
        /// </summary>
        public static object IsTypeOf<T>(this object value)
        {
            return value is T ? value : null;
        }

        /// <summary>
        /// A new T whose public settable properties (those of typeof(T)) hold the values of the
        /// original: a shallow copy. Null gives null.
        /// </summary>
        public static T CloneObjectBasedOnProperties<T>(this T original) where T : class, new()
        {
            if (original == null) return null;
            var clone = new T();
            foreach (var p in typeof(T).GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).Where(p => p.GetSetMethod() != null && p.GetIndexParameters().Length == 0))
                p.SetValue(clone, p.GetValue(original, null), null);
            return clone;
        }

        /// <summary>
        /// The day of the value, without its time.
        /// </summary>
        public static System.DateTime ToDate(this System.DateTime value)
        {
            return value.Date;
        }

        /// <summary>
        /// The value and all its descendants, each parent before its children.
        /// </summary>
        public static IEnumerable<T> FlattenHierarchy<T>(this T value, System.Func<T, IEnumerable<T>> getChildren)
        {
            yield return value;
            foreach (var descendant in (getChildren(value) ?? Enumerable.Empty<T>()).SelectMany(child => child.FlattenHierarchy(getChildren)))
            {
                yield return descendant;
            }
        }
    }
}
