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

        public static bool IsInList<T>(this T value, params T[] list)
        {
            return list.Contains(value);
        }

        public static IEnumerable<T> WrapInEnumerable<T>(this T value)
        {
            yield return value;
        }
    }
}
