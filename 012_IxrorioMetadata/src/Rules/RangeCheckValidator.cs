/*
 * Tests whether a numeric value lies within an inclusive range whose bounds are fetched only when
 * needed. Values that are null or do not parse as decimals are never flagged.
 */
using System;
using Meldemex.Core.Extensions;

namespace Ixrorio.Metadata.Rules
{
    public class RangeCheckValidator
    {
        public RangeCheckResult CheckRange(object valueToCheck, Func<object> getLowerRange, Func<object> getUpperRange)
        {
            if (valueToCheck == null)
            {
                return new RangeCheckResult("", "", false);
            }
            decimal valueAsDecimal;
            if (!decimal.TryParse(valueToCheck.ToString(), out valueAsDecimal))
            {
                return new RangeCheckResult("", "", false);
            }
            var lowerRange = getLowerRange();
            var upperRange = getUpperRange();
            // Reversed bounds are swapped first. Example: lower 10 and upper 5 become 5 to 10, so
            // 7 is in range and 10 still counts as inside.
            if (Convert.ToDecimal(upperRange) < Convert.ToDecimal(lowerRange))
            {
                Swap(ref lowerRange, ref upperRange);
            }
            var outsideTheRules = !InRange(valueAsDecimal, Convert.ToDecimal(lowerRange), Convert.ToDecimal(upperRange));
            // A missing bound leaves the result unflagged, even though the comparison above still
            // ran with Convert.ToDecimal treating null as zero.
            return new RangeCheckResult(lowerRange, upperRange, (!lowerRange.IsNull() && !upperRange.IsNull()) && outsideTheRules);
        }

        private static bool InRange(decimal value, decimal lowerRange, decimal upperRange)
        {
            return (value >= lowerRange && value <= upperRange);
        }

        private static void Swap<T>(ref T lhs, ref T rhs)
        {
            T temp = lhs;
            lhs = rhs;
            rhs = temp;
        }
    }
}
