/*
 * Adds a signed number of time units to a date by mapping each TimeUnits value to the matching
 * DateTime method; a negative period moves backwards.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts
{
    public class TimeUnitCalculator : ITimeUnitCalculator
    {
        public DateTime AddUnits(DateTime datetime, int period, TimeUnits units)
        {
            switch (units)
            {
                case TimeUnits.Minutes:
                    return datetime.AddMinutes(period);
                case TimeUnits.Hours:
                    return datetime.AddHours(period);
                case TimeUnits.Days:
                    return datetime.AddDays(period);
                case TimeUnits.Weeks:
                    // Weeks are turned into days; for example, 2 weeks adds 14 days.
                    return datetime.AddDays(period*7);
                case TimeUnits.Months:
                    // Uses DateTime calendar rules, so adding one month to January 31 gives the
                    // last day of February.
                    return datetime.AddMonths(period);
                case TimeUnits.Years:
                    return datetime.AddYears(period);
                default:
                    throw new NotSupportedException(string.Format("The TimeUnits {0} is not implemented.", units));
            }
        }
    }
}
