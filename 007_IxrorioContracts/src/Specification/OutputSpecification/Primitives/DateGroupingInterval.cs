/*
 * Interval used to group dates; None, the zero default, means no grouping.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public enum DateGroupingInterval
    {
        None,
        Month,
        Quarter,
        Year
    }
}
