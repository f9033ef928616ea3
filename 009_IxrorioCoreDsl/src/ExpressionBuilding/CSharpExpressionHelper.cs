using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Ixrorio.Core.Dsl.Ast;

namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
    /// <summary>
    /// Runtime implementation of the DSL operators and functions, with one overload per argument
    /// type. CSharpExpressionHelperMethodResolver picks an overload by lower-cased name and argument
    /// types, and CSharpExpressionBuilder calls it from the compiled expression. Operators go by
    /// name (Add, Equal, Like ...), functions by their DSL name. The results follow the SQL that
    /// SqlExpressionBuilder writes for the same expression: a null operand gives null, a comparison
    /// with null is false, and Equal/NotEqual treat two nulls as equal (= NULL is written IS NULL).
    /// </summary>
    public static class CSharpExpressionHelper
    {
        #region Operators

        public static int? Add(int? a, int? b) => a + b;
        public static long? Add(long? a, long? b) => a + b;
        public static decimal? Add(decimal? a, decimal? b) => a + b;
        public static string Add(string a, string b) => a == null || b == null ? null : a + b;
        // A number added to a date counts whole days, as DATEADD(d, n, date) does.
        public static DateTime? Add(DateTime? date, decimal? days) => AddUnits(DateTimePart.Day, days, date);
        public static DateTime? Add(decimal? days, DateTime? date) => AddUnits(DateTimePart.Day, days, date);

        public static int? Subtract(int? a, int? b) => a - b;
        public static long? Subtract(long? a, long? b) => a - b;
        public static decimal? Subtract(decimal? a, decimal? b) => a - b;
        public static DateTime? Subtract(DateTime? date, decimal? days) => AddUnits(DateTimePart.Day, -days, date);
        // Whole days between two dates, as DateDiff(day, a, b).
        public static int? Subtract(DateTime? a, DateTime? b) => DateDiff((int)DateTimePart.Day, a, b);

        public static int? Multiply(int? a, int? b) => a * b;
        public static long? Multiply(long? a, long? b) => a * b;
        public static decimal? Multiply(decimal? a, decimal? b) => a * b;

        public static int? Divide(int? a, int? b) => a / b;
        public static long? Divide(long? a, long? b) => a / b;
        public static decimal? Divide(decimal? a, decimal? b) => a / b;

        public static int? Modulo(int? a, int? b) => a % b;
        public static long? Modulo(long? a, long? b) => a % b;
        public static decimal? Modulo(decimal? a, decimal? b) => a % b;

        public static int? Negate(int? a) => -a;
        public static long? Negate(long? a) => -a;
        public static decimal? Negate(decimal? a) => -a;

        public static bool Equal(decimal? a, decimal? b) => a == b;
        public static bool Equal(string a, string b) => a == b;
        public static bool Equal(bool? a, bool? b) => a == b;
        public static bool Equal(DateTime? a, DateTime? b) => a == b;
        public static bool Equal(Guid? a, Guid? b) => a == b;
        public static bool Equal(object a, object b) => Equals(a, b);

        public static bool NotEqual(decimal? a, decimal? b) => a != b;
        public static bool NotEqual(string a, string b) => a != b;
        public static bool NotEqual(bool? a, bool? b) => a != b;
        public static bool NotEqual(DateTime? a, DateTime? b) => a != b;
        public static bool NotEqual(Guid? a, Guid? b) => a != b;
        public static bool NotEqual(object a, object b) => !Equals(a, b);

        public static bool LessThan(decimal? a, decimal? b) => a < b;
        public static bool LessThan(DateTime? a, DateTime? b) => a < b;
        public static bool LessThan(string a, string b) => Compare(a, b, x => x < 0);

        public static bool LessThanOrEqual(decimal? a, decimal? b) => a <= b;
        public static bool LessThanOrEqual(DateTime? a, DateTime? b) => a <= b;
        public static bool LessThanOrEqual(string a, string b) => Compare(a, b, x => x <= 0);

        public static bool GreaterThan(decimal? a, decimal? b) => a > b;
        public static bool GreaterThan(DateTime? a, DateTime? b) => a > b;
        public static bool GreaterThan(string a, string b) => Compare(a, b, x => x > 0);

        public static bool GreaterThanOrEqual(decimal? a, decimal? b) => a >= b;
        public static bool GreaterThanOrEqual(DateTime? a, DateTime? b) => a >= b;
        public static bool GreaterThanOrEqual(string a, string b) => Compare(a, b, x => x >= 0);

        public static bool And(bool? a, bool? b) => a == true && b == true;
        public static bool Or(bool? a, bool? b) => a == true || b == true;
        public static bool? Not(bool? a) => !a;

        /// <summary>
        /// "*" and "%" match any run of characters and "_" one character; the SQL builder turns "*"
        /// into "%" for the same pattern.
        /// </summary>
        public static bool Like(string value, string pattern)
        {
            if (value == null || pattern == null) return false;
            var regex = "^" + string.Concat(pattern.Select(c =>
                c == '*' || c == '%' ? ".*" : c == '_' ? "." : Regex.Escape(c.ToString()))) + "$";
            return Regex.IsMatch(value, regex, RegexOptions.Singleline);
        }

        public static bool NotLike(string value, string pattern) => value != null && pattern != null && !Like(value, pattern);

        #endregion

        #region Functions

        public static bool IsNull(object value) => value == null;

        /// <summary>
        /// Either bound may be the lower one, as in the SQL the builder writes.
        /// </summary>
        public static bool Between(decimal? value, decimal? first, decimal? second) =>
            value >= first && value <= second || value >= second && value <= first;
        public static bool Between(DateTime? value, DateTime? first, DateTime? second) =>
            value >= first && value <= second || value >= second && value <= first;
        public static bool Between(string value, string first, string second) =>
            GreaterThanOrEqual(value, first) && LessThanOrEqual(value, second) || GreaterThanOrEqual(value, second) && LessThanOrEqual(value, first);

        public static int? Abs(int? value) => value.HasValue ? Math.Abs(value.Value) : (int?)null;
        public static decimal? Abs(decimal? value) => value.HasValue ? Math.Abs(value.Value) : (decimal?)null;
        public static decimal? Ceiling(decimal? value) => value.HasValue ? Math.Ceiling(value.Value) : (decimal?)null;
        public static decimal? Floor(decimal? value) => value.HasValue ? Math.Floor(value.Value) : (decimal?)null;
        public static decimal? Power(decimal? value, decimal? power) =>
            value.HasValue && power.HasValue ? (decimal)Math.Pow((double)value.Value, (double)power.Value) : (decimal?)null;

        public static decimal? Round(decimal? value, int? decimals) => Round(value, decimals, 0);

        /// <summary>
        /// As SQL ROUND: halves round away from zero, negative decimals round left of the point,
        /// and a non-zero third argument truncates.
        /// </summary>
        public static decimal? Round(decimal? value, int? decimals, int? truncate)
        {
            if (!value.HasValue || !decimals.HasValue || !truncate.HasValue) return null;
            var scale = (decimal)Math.Pow(10, decimals.Value);
            var scaled = value.Value * scale;
            return (truncate.Value != 0 ? Math.Truncate(scaled) : Math.Round(scaled, MidpointRounding.AwayFromZero)) / scale;
        }

        public static int? Min(int? a, int? b) => Pick(a, b, -1);
        public static long? Min(long? a, long? b) => Pick(a, b, -1);
        public static decimal? Min(decimal? a, decimal? b) => Pick(a, b, -1);
        public static DateTime? Min(DateTime? a, DateTime? b) => Pick(a, b, -1);
        public static string Min(string a, string b) => a == null || b == null ? null : LessThanOrEqual(a, b) ? a : b;
        public static int? Min(int?[] values) => PickAll(values, Min);
        public static long? Min(long?[] values) => PickAll(values, Min);
        public static decimal? Min(decimal?[] values) => PickAll(values, Min);
        public static DateTime? Min(DateTime?[] values) => PickAll(values, Min);
        public static string Min(string[] values) => values.Contains(null) ? null : values.Aggregate(Min);

        public static int? Max(int? a, int? b) => Pick(a, b, 1);
        public static long? Max(long? a, long? b) => Pick(a, b, 1);
        public static decimal? Max(decimal? a, decimal? b) => Pick(a, b, 1);
        public static DateTime? Max(DateTime? a, DateTime? b) => Pick(a, b, 1);
        public static string Max(string a, string b) => a == null || b == null ? null : GreaterThanOrEqual(a, b) ? a : b;
        public static int? Max(int?[] values) => PickAll(values, Max);
        public static long? Max(long?[] values) => PickAll(values, Max);
        public static decimal? Max(decimal?[] values) => PickAll(values, Max);
        public static DateTime? Max(DateTime?[] values) => PickAll(values, Max);
        public static string Max(string[] values) => values.Contains(null) ? null : values.Aggregate(Max);

        public static DateTime? TruncateTime(DateTime? date) => date?.Date;

        /// <summary>
        /// As SQL SUBSTRING: start is 1-based and may lie before the string.
        /// </summary>
        public static string Substring(string value, int? start, int? length)
        {
            if (value == null || !start.HasValue || !length.HasValue) return null;
            if (length.Value < 0) throw new ArgumentOutOfRangeException(nameof(length));
            var from = Math.Max(start.Value, 1);
            var to = Math.Min(start.Value + length.Value, value.Length + 1);
            return to <= from ? string.Empty : value.Substring(from - 1, to - from);
        }

        public static string Concat(string first, string last) => Add(first, last);
        public static string Left(string value, int? length) => value == null || !length.HasValue ? null : value.Substring(0, Math.Min(length.Value, value.Length));
        public static string Right(string value, int? length) => value == null || !length.HasValue ? null : value.Substring(value.Length - Math.Min(length.Value, value.Length));
        public static bool Contains(string value, string valueToFind) => value != null && valueToFind != null && value.Contains(valueToFind);
        // SQL LEN leaves trailing blanks out.
        public static int? Len(string value) => value?.TrimEnd(' ').Length;
        public static string Trim(string value) => value?.Trim();
        public static string TrimStart(string value) => value?.TrimStart();
        public static string TrimEnd(string value) => value?.TrimEnd();
        public static string Replace(string value, string find, string replacement) =>
            value == null || find == null || replacement == null ? null : find.Length == 0 ? value : value.Replace(find, replacement);

        public static string Str(decimal? value) => Str(value, 10, 0);
        public static string Str(decimal? value, int? length) => Str(value, length, 0);

        /// <summary>
        /// As SQL STR: right-aligned in length characters; decimals are dropped until the number
        /// fits, and a number that never fits gives length asterisks.
        /// </summary>
        public static string Str(decimal? value, int? length, int? decimals)
        {
            if (!value.HasValue || !length.HasValue || !decimals.HasValue) return null;
            for (var places = decimals.Value; places >= 0; places--)
            {
                var text = Math.Round(value.Value, places, MidpointRounding.AwayFromZero).ToString("F" + places, CultureInfo.InvariantCulture);
                if (text.Length <= length.Value) return text.PadLeft(length.Value);
            }
            return new string('*', length.Value);
        }

        public static int? Year(DateTime? date) => date?.Year;

        /// <summary>
        /// A shunt rating is written amps/millivolts (e.g. "50/50" or "5A/50mV"); its factor is the
        /// amps per millivolt. A rating that does not read as two numbers gives null.
        /// </summary>
        public static decimal? ShuntRatingToFactor(string shuntRating)
        {
            if (shuntRating == null) return null;
            var values = GetShuntRatingValuesFrom(shuntRating).ToArray();
            if (values.Length != 2 || !values[0].HasValue || !values[1].HasValue || values[1].Value == 0) return null;
            return values[0].Value / values[1].Value;
        }

        /// <summary>
        /// The numbers of a rating, one per "/"-separated part with any unit letters left out; a
        /// part that is no number gives null.
        /// </summary>
        public static IEnumerable<decimal?> GetShuntRatingValuesFrom(string shuntRating)
        {
            return shuntRating.Split('/').Select(part =>
                decimal.TryParse(Regex.Replace(part, @"[^0-9.\-]", string.Empty), NumberStyles.Number, CultureInfo.InvariantCulture, out var value)
                    ? value
                    : (decimal?)null);
        }

        public static DateTime? AddHours(decimal? hours, DateTime? date) => AddUnits(DateTimePart.Hour, hours, date);
        public static DateTime? AddDays(decimal? days, DateTime? date) => AddUnits(DateTimePart.Day, days, date);
        public static DateTime? AddMonths(decimal? months, DateTime? date) => AddUnits(DateTimePart.Month, months, date);
        public static DateTime? AddYears(decimal? years, DateTime? date) => AddUnits(DateTimePart.Year, years, date);
        public static DateTime? FirstOfMonth(DateTime? date) => date.HasValue ? new DateTime(date.Value.Year, date.Value.Month, 1) : (DateTime?)null;

        /// <summary>
        /// The date part comes as its enum value; the resolver matches enums as int.
        /// </summary>
        public static DateTime? DateAdd(int datePart, decimal? units, DateTime? date) => AddUnits((DateTimePart)datePart, units, date);

        /// <summary>
        /// left - right in the given unit, as the SQL builder writes it: hours and minutes count
        /// the boundaries crossed; days, weeks, months (30 days) and years (365 days) are measured
        /// in hours or days and a part period counts as a whole one, away from zero.
        /// </summary>
        public static int? DateDiff(int datePart, DateTime? left, DateTime? right)
        {
            if (!left.HasValue || !right.HasValue) return null;
            var l = left.Value;
            var r = right.Value;
            var hours = (decimal)(Truncate(l, TimeSpan.TicksPerHour) - Truncate(r, TimeSpan.TicksPerHour)).TotalHours;
            var days = (decimal)(l.Date - r.Date).TotalDays;
            switch ((DateTimePart)datePart)
            {
                case DateTimePart.Day: return AwayFromZero(hours / 24);
                case DateTimePart.Week: return AwayFromZero(days / 7);
                case DateTimePart.Month: return AwayFromZero(days / 30);
                case DateTimePart.Year: return AwayFromZero(days / 365);
                case DateTimePart.Hour: return (int)hours;
                default: return (int)(Truncate(l, TimeSpan.TicksPerMinute) - Truncate(r, TimeSpan.TicksPerMinute)).TotalMinutes;
            }
        }

        #endregion

        #region Private methods

        private static bool Compare(string a, string b, Func<int, bool> test) => a != null && b != null && test(string.CompareOrdinal(a, b));

        private static T? Pick<T>(T? a, T? b, int sign) where T : struct, IComparable<T> =>
            a.HasValue && b.HasValue ? (a.Value.CompareTo(b.Value) * sign >= 0 ? a : b) : null;

        // One null member makes the result null, as the SQL aggregate the builder writes.
        private static T? PickAll<T>(T?[] values, Func<T?, T?, T?> pick) where T : struct =>
            values.Length == 0 || values.Any(x => !x.HasValue) ? null : values.Aggregate(pick);

        // DATEADD takes whole units, so a fraction is cut off.
        private static DateTime? AddUnits(DateTimePart datePart, decimal? units, DateTime? date)
        {
            if (!units.HasValue || !date.HasValue) return null;
            var n = (int)Math.Truncate(units.Value);
            switch (datePart)
            {
                case DateTimePart.Year: return date.Value.AddYears(n);
                case DateTimePart.Month: return date.Value.AddMonths(n);
                case DateTimePart.Week: return date.Value.AddDays(7 * n);
                case DateTimePart.Hour: return date.Value.AddHours(n);
                case DateTimePart.Minute: return date.Value.AddMinutes(n);
                default: return date.Value.AddDays(n);
            }
        }

        private static DateTime Truncate(DateTime date, long ticks) => new DateTime(date.Ticks - date.Ticks % ticks);

        private static int AwayFromZero(decimal value) => (int)(value < 0 ? Math.Floor(value) : Math.Ceiling(value));

        #endregion
    }
}
