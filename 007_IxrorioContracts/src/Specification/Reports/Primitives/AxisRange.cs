/*
 * How a graph axis range is set; values start at 1, so zero names none.
 */
namespace Ixrorio.Contracts.Specification.Reports.Primitives
{
    public enum AxisRange
    {
        AutoRange = 1,
        SpecifyBaseRange = 2,
        SpecifyAbsoluteRange = 3
    }
}
