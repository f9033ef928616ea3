/*
 * Declares date comparisons and string message builders keyed by MetaPropertyKey. The comparison
 * methods return only bools, so a caller that wants a message pairs each one with a message
 * builder itself. otherDate is nullable, so each implementer sets the result for a missing date.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules.RepairDate
{
    public interface IRepairDateValidator
    {
        string GetWarningMessage(MetaPropertyKey first, MetaPropertyKey second, bool isAfter = false);
        string GetFutureDateWarningMessage(MetaPropertyKey propertyKey);
        string GetBeforeMinimumDateWarningMessage(MetaPropertyKey propertyKey);
        bool IsEditedDateComesBefore(DateTime editedDate, DateTime? otherDate);
        bool IsEditedDateComesAfter(DateTime editedDate, DateTime? otherDate);
        bool IsFutureDate(DateTime editedDate);
        bool IsBeforeMinimumDate(DateTime editedDate);
    }
}
