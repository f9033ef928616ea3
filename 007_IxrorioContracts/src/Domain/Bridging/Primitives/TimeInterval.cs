/*
 * Defines six named scheduling intervals and steps a date forward or back by one of them. AddTo
 * and SubtractFrom share the same if-chain over the instances. A null date means the current local
 * time and reverses the direction. Manual ignores the input and returns the SQL Server datetime
 * upper or lower bound.
 */
using System;
using System.Data.SqlTypes;
using Meldemex.Core;
using Meldemex.Core.Enumeration;
using Meldemex.Core.Extensions;

namespace Ixrorio.Contracts.Domain.Bridging.Primitives
{
	[Serializable]
	public class TimeInterval : Enumeration<TimeInterval>
	{
		public static TimeInterval Daily = new TimeInterval(1, "Daily");
		public static TimeInterval Weekly = new TimeInterval(2, "Weekly");
		public static TimeInterval Monthly = new TimeInterval(4, "Monthly");
		public static TimeInterval Quarterly = new TimeInterval(5, "Quarterly");
		public static TimeInterval Yearly = new TimeInterval(6, "Yearly");

		public static TimeInterval Manual = new TimeInterval(0, "Manual");

		private TimeInterval(int value, string displayName) : base(value, displayName) { }

		public DateTime AddTo(DateTime? date)
		{
			// With no date, the step runs backwards from now: Weekly.AddTo(null) is now minus 7
			// days, while Weekly.AddTo(d) is d plus 7 days.
			var sign = date.HasValue ? 1 : -1;
			var valueDate = date ?? DateTime.Now;

			if (this == Daily)
			{
				return valueDate.AddDays(sign * 1);
			}
			if (this == Weekly)
			{
				return valueDate.AddDays(sign * 7);
			}

			if (this == Monthly)
			{
				// AddMonths clamps the day, so day 31 plus one month lands on the last day of a
				// shorter month.
				return valueDate.AddMonths(sign * 1);
			}

			if (this == Quarterly)
			{
				return valueDate.AddMonths(sign * 3);
			}

			if (this == Yearly)
			{
				return valueDate.AddYears(sign * 1);
			}

			if (this == Manual)
			{
				// Manual returns SqlDateTime.MaxValue, the latest value a SQL Server datetime
				// holds, whatever the input.
				return Convert.ToDateTime(SqlDateTime.MaxValue.Value);
			}

			// Reached only by an instance equal to none of the six above.
			throw new NotSupportedException(
				"TimeInterval.ApplyTo(DateTime) is not defined for TimeInterval '{0}'".FormatWith(DisplayName));
		}

		public DateTime SubtractFrom(DateTime? date)
		{
			// Mirrors AddTo: with no date it moves forward from now, so Daily.SubtractFrom(null)
			// is now plus one day.
			var sign = date.HasValue ? 1 : -1;
			var valueDate = date ?? DateTime.Now;

			if (this == Daily)
			{
				return valueDate.AddDays(sign * -1);
			}
			if (this == Weekly)
			{
				return valueDate.AddDays(sign * -7);
			}

			if (this == Monthly)
			{
				return valueDate.AddMonths(sign * -1);
			}

			if (this == Quarterly)
			{
				return valueDate.AddMonths(sign * -3);
			}

			if (this == Yearly)
			{
				return valueDate.AddYears(sign * -1);
			}

			if (this == Manual)
			{
				// Manual returns SqlDateTime.MinValue, the earliest value a SQL Server datetime
				// holds, whatever the input.
				return Convert.ToDateTime(SqlDateTime.MinValue.Value);
			}

			throw new NotSupportedException("TimeInterval.ApplyTo(DateTime) is not defined for TimeInterval '{0}'".FormatWith(DisplayName));
		}
	}
}
