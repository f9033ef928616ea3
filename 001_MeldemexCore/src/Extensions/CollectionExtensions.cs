/*
 * Adds to lists and dictionaries while handing back the added item, and finds an item's position
 * in any sequence.
 */
using System;
using System.Collections.Generic;

namespace Meldemex.Core.Extensions
{
	public static class CollectionExtensions
	{
		public static T AddTo<T>(this T item, IList<T> addTo)
		{
			addTo.Add(item);
            return item;
		}

        public static TValue AddTo<TKey, TValue>(this IDictionary<TKey, TValue> addTo, TKey key, TValue value)
		{
            addTo.Add(key, value);
            return value;
		}

        public static int? IndexOf<T>(this IEnumerable<T> list, T item)
        {
            return IndexOf<T>(list, x => x.Equals(item));
        }

        /// <summary>
        /// Returns the zero-based position of the first element the predicate accepts, or null when
        /// none does; the equality overload calls Equals on each element.
        /// </summary>
        public static int? IndexOf<T>(this IEnumerable<T> enumerable, Func<T, bool> predicate)
        {
            var i = 0;
            foreach (var val in enumerable)
            {
                if (predicate(val)) return i;
                i++;
            }
            return null;
        }
	}
}
