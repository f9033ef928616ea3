/*
 * Resolves a DynamicDate to a formatted date relative to the day given by ICurrentDateTime, and
 * classifies how complete a DynamicDate is. AsDateString first turns the anchor into a concrete
 * date. It then applies the offset only when both offset parts are present, and finally formats
 * the result. An anchor that matches no case gives null instead of a string.
 */
using System;
using System.Globalization;
using Meldemex.Core.Services;
using System.Runtime.CompilerServices;

namespace Ixrorio.Core.Filters
{
    public static class DynamicDateExtensions
    {
        public static bool IsEmpty(this DynamicDate dynamicDate)
        {
            return !IsNotEmpty(dynamicDate);
        }

        public static bool IsNotEmpty(this DynamicDate dynamicDate)
        {
            // Any single part set is enough to count as not empty, even a lone offset that IsValid
            // rejects.
            return dynamicDate.PointInTime.HasValue || dynamicDate.OffSet.HasValue || dynamicDate.OffSetUnit.HasValue;
        }

        public static bool IsValid(this DynamicDate dynamicDate)
        {
            // Only two shapes are accepted: an anchor with both offset parts, or an anchor alone.
            // An offset without its unit, a unit without an offset, or anything without an anchor
            // is invalid.
            return (dynamicDate.PointInTime.HasValue && dynamicDate.OffSet.HasValue && dynamicDate.OffSetUnit.HasValue) || (dynamicDate.PointInTime.HasValue && !dynamicDate.OffSet.HasValue && !dynamicDate.OffSetUnit.HasValue);
        }

        public static string AsDateString(this DynamicDate dynamicDate, ICurrentDateTime currentDateTime)
        {
            return AsDateString(dynamicDate, CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, currentDateTime);
        }

        public static string AsDateString(this DynamicDate dynamicDate, string format, ICurrentDateTime currentDateTime)
        {
            DateTime? result = null;

            // Each anchor test is independent and uses lifted nullable equality. A null anchor
            // therefore matches no case and leaves result null.
            if (dynamicDate.PointInTime == PointInTime.BeginningOfMonth)
                result = new DateTime(currentDateTime.Today().Year, currentDateTime.Today().Month, 1);

            if (dynamicDate.PointInTime == PointInTime.EndOfMonth)
                result = ((currentDateTime.Today().AddDays(1)).Day != 1 ? new DateTime(currentDateTime.Today().AddMonths(1).Year, currentDateTime.Today().AddMonths(1).Month, 1).AddDays(-1) : currentDateTime.Today());

            if (dynamicDate.PointInTime == PointInTime.BeginningOfYear)
                result = new DateTime(currentDateTime.Today().Year, 1, 1);

            if (dynamicDate.PointInTime == PointInTime.EndOfYear)
                result = new DateTime(currentDateTime.Today().Year, 12, 31);

            if (dynamicDate.PointInTime == PointInTime.Today)
                result = currentDateTime.Today();

            // The offset is skipped unless an anchor resolved and both offset parts are set. A
            // negative offset moves the date backwards.
            if (result.HasValue && dynamicDate.OffSet.HasValue && dynamicDate.OffSetUnit.HasValue)
            {
                if (dynamicDate.OffSetUnit == OffSetUnit.Days)
                    result = result.Value.AddDays(dynamicDate.OffSet.Value);

                // AddMonths clamps to the end of the target month, so day 31 plus one month in a
                // 30-day month lands on day 30.
                if (dynamicDate.OffSetUnit == OffSetUnit.Months)
                    result = result.Value.AddMonths(dynamicDate.OffSet.Value);

                if (dynamicDate.OffSetUnit == OffSetUnit.Years)
                    result = result.Value.AddYears(dynamicDate.OffSet.Value);
            }

            // Returns null when no anchor case matched.
            return result.HasValue ? result.Value.ToString(format) : null;
        }
    }
}
