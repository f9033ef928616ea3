/*
 * Range of records an output takes; All is the zero default.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions
{
    public enum OutputOptionRange
    {
        All,
        LatestWithinDateRange,
        LatestAfterFilters
    }
}
