/*
 * Adds a period of TimeUnits to a DateTime, such as 90 Days.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts
{
    public interface ITimeUnitCalculator
    {
        DateTime AddUnits(DateTime datetime, int period, TimeUnits units);
    }
}
