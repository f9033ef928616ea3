/*
 * Comparison operators a filter can apply. No values are given, so each member's integer is its
 * position from 0, and IsExpectedButNotRecorded is the default. Inserting or reordering members
 * shifts the numbers of all that follow.
 */
namespace Ixrorio.Contracts.Query.Filters.Primitives
{
    public enum FilterOperator
    {
        IsExpectedButNotRecorded,
        IsExpectedButNoInspectionOccurred,
        IsMissing,
        IsEqualTo,
        DoesNotEqual,
        IsGreaterThan,
        IsGreaterThanOrEqualTo,
        IsLessThan,
        IsLessThanOrEqualTo,
        IsNotMissing,
        IsBetween,
        IsYes,
        IsNo,
        IsMoreNegativeThan,
        IsMoreNegativeOrEqualTo,
        IsLessNegativeThan,
        IsLessNegativeOrEqualTo,
        Contains,
        DoesNotContain,
        In,
        CertainValuesInclusive,
        EqualIgnoreCase,
        EqualMetaPropertyValue,
        InsideDateRange,
        OverlapsDateRange
    }
}
