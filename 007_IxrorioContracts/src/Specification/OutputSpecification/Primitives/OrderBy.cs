/*
 * Sort direction, numbered from 1, so default(OrderBy) is neither direction.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public enum OrderBy
    {
        Ascending = 1,
        Descending = 2
    }
}
