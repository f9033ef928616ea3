/*
 * Maps a sort list item to a MatrixSortSpecification, copying its name, id, based-on mode,
 * content, facility-specific output id, groups and sort-by mode. Each MatrixSpecificationResolver
 * overload builds its primary sort through this resolver's interface.
 */
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Core.MatrixGeneration.Mappings
{
    public class MatrixSortSpecificationResolver : IMatrixSortSpecificationResolver
    {
        public MatrixSortSpecification ResolveMatrixSort(SortListItem spec)
        {
            return new MatrixSortSpecification
            {
                Name = spec.Name,
                BasedOnMode = spec.BasedOnMode,
                Content = spec.Content,
                FacilitySpecificOutputId = spec.FacilitySpecificOutputId,
                Groups = spec.Groups,
                Id = spec.Id,
                SortByMode = spec.SortByMode
            };
        }
    }
}
