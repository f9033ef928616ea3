/*
 * Maps one sort list item from an output specification to a MatrixSortSpecification.
 */
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Core.MatrixGeneration.Mappings
{
    public interface IMatrixSortSpecificationResolver
    {
        MatrixSortSpecification ResolveMatrixSort(SortListItem spec);
    }
}
