/*
 * Lists the values of an enum type and splits a flags value into the single-bit members set in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meldemex.Core.Extensions
{
    public static class EnumExtensions
    {
        public static IEnumerable<T> Get<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        public static IEnumerable<T> GetFlags<T>(Enum input)
        {
            foreach (var value in Enum.GetValues(input.GetType()))
                if (IsPowerOfTwo(Convert.ToUInt64(value)) && input.HasFlag((Enum)value))
                    yield return (T)value;
        }

        private static bool IsPowerOfTwo(ulong x)
        {
            // Subtracting 1 flips the lowest set bit, so 8 & 7 is 0 (true) while 6 & 5 is 4
            // (false); zero is excluded.
            return (x != 0) && ((x & (x - 1)) == 0);
        }
    }
}
