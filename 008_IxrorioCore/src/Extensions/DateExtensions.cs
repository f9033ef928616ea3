/*
 * Works out the first day of the quarter after a date, keeping the date's time of day.
 */
using System;

namespace Ixrorio.Core.Extensions
{
	public static class DateExtensions
	{
		public static DateTime GetFirstDayOfNextQuarter(this DateTime fromDate)
		{
			TimeSpan time = fromDate.TimeOfDay;
			int quarter = (fromDate.Month - 1) / 3;
			//update quarter
			int next = ((quarter + 1) % 4) * 3 + 1;
			// August is quarter 2, giving October 1; November is quarter 3, which wraps to January
			// of the next year.
			int incrementYear = quarter == 3 ? fromDate.Year + 1 : fromDate.Year;
			return new DateTime(incrementYear, next, 1) + time;
		}
	}
}
