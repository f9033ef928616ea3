/*
 * Maps one sort list item from an output specification to an AlternateSortSpecification.
 */
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Core.MatrixGeneration.Mappings
{
    public interface IAlternateSortSpecificationResolver
    {
        AlternateSortSpecification ResolveAlternateSort(SortListItem spec);
    }
}
