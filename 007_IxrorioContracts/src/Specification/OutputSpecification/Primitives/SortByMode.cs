/*
 * Top-level sort mode, by right of way or by facility; ByRightOfWay is the default.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public enum SortByMode
    {
        ByRightOfWay,
        ByFacility
    }
}
