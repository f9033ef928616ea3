/*
 * Whether the oldest or newest dates come first, or neither when Disabled.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public enum SortDateFirst
    {
        Oldest,
        Newest,
        Disabled
    }
}
