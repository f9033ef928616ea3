/*
 * Cuts an array into consecutive chunks of at most size elements, yielded lazily.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Core.Extensions
{
	public static class ArrayExtensions
	{
		public static IEnumerable<IEnumerable<T>> Split<T>(this T[] array, int size)
		{
			// Float division rounds the count up: 10 items with size 4 gives 2.5, so three chunks.
			for (var i = 0; i < (float)array.Length / size; i++)
			{
				yield return array.Skip(i * size).Take(size);
			}
		}
	}
}
