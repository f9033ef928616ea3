using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Meldemex.Core.Extensions
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
                action(item);
        }

        /// <summary>
        /// Runs the action on the key and value of each pair.
        /// </summary>
        public static void ForEach<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> items, Action<TKey, TValue> action)
        {
            foreach (var item in items)
                action(item.Key, item.Value);
        }

        public static HashSet<T> ToSet<T>(this IEnumerable<T> items)
        {
            return new HashSet<T>(items);
        }

        public static string Join<T>(this IEnumerable<T> items, string separator)
        {
            return string.Join(separator, items);
        }

        public static string ToDelimitedString<T>(this IEnumerable<T> items, string delimiter)
        {
            return string.Join(delimiter, items);
        }

        /// <summary>
        /// True for an empty or null sequence.
        /// </summary>
        public static bool IsEmpty<T>(this IEnumerable<T> items)
        {
            return items == null || !items.Any();
        }

        /// <summary>
        /// An order-dependent hash of the items: starting from seed, each step multiplies by
        /// multiplier and adds the item's hash (0 for null).
        /// </summary>
        public static int GenerateHashcode<T>(this T[] items, int multiplier, int seed)
        {
            unchecked
            {
                var hash = seed;
                foreach (var item in items)
                    hash = hash * multiplier + (item == null ? 0 : item.GetHashCode());
                return hash;
            }
        }

        /// <summary>
        /// Inserts the item after the last item whose key is not greater, so a list kept with this
        /// stays sorted and equal keys keep their insertion order.
        /// </summary>
        public static void AddSorted<T, TKey>(this IList<T> list, T item, Func<T, TKey> keySelector)
        {
            var comparer = Comparer<TKey>.Default;
            var key = keySelector(item);
            var index = list.Count;
            while (index > 0 && comparer.Compare(keySelector(list[index - 1]), key) > 0)
                index--;
            list.Insert(index, item);
        }

        /// <summary>
        /// Orders by a text key the way people read numbers: two keys that are both numbers compare
        /// by value ("2" before "10", "-1" before "0.5"); otherwise runs of digits compare by value
        /// and the text between them ignoring case ("Item 2" before "Item 10"). Null keys come
        /// first. The sort is stable.
        /// </summary>
        public static IOrderedEnumerable<T> OrderByNumeric<T>(this IEnumerable<T> items, Func<T, string> keySelector)
        {
            return items.OrderBy(keySelector, NumericStringComparer.Instance);
        }

        /// <summary>
        /// The items followed by the other items; a sequence, where Enumerable.Append adds one item.
        /// </summary>
        public static IEnumerable<T> Append<T>(this IEnumerable<T> items, IEnumerable<T> others)
        {
            return items.Concat(others);
        }

        private sealed class NumericStringComparer : IComparer<string>
        {
            public static readonly NumericStringComparer Instance = new NumericStringComparer();

            // Numbers without an exponent: "1e3" sorts as text, by its digit runs.
            private const System.Globalization.NumberStyles NumberStyles = System.Globalization.NumberStyles.Float & ~System.Globalization.NumberStyles.AllowExponent;

            private static readonly Regex Chunks = new Regex(@"\d+|\D+", RegexOptions.Compiled);

            public int Compare(string x, string y)
            {
                if (x == null || y == null)
                    return x == null ? (y == null ? 0 : -1) : 1;

                decimal dx, dy;
                if (decimal.TryParse(x, NumberStyles, System.Globalization.CultureInfo.InvariantCulture, out dx)
                    && decimal.TryParse(y, NumberStyles, System.Globalization.CultureInfo.InvariantCulture, out dy))
                    return dx.CompareTo(dy);

                var cx = Chunks.Matches(x);
                var cy = Chunks.Matches(y);
                for (var i = 0; i < cx.Count && i < cy.Count; i++)
                {
                    var a = cx[i].Value;
                    var b = cy[i].Value;
                    int result;
                    if (char.IsDigit(a[0]) && char.IsDigit(b[0]))
                    {
                        a = a.TrimStart('0');
                        b = b.TrimStart('0');
                        result = a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
                    }
                    else
                        result = string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
                    if (result != 0)
                        return result;
                }
                return cx.Count.CompareTo(cy.Count);
            }
        }
    }
}
