/*
 * Copies the name, content, groups and sort-by mode of a sort list item into a new
 * AlternateSortSpecification. The item's id, based-on mode and facility-specific output id are not
 * carried over.
 */
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Core.MatrixGeneration.Mappings
{
    public class AlternateSortSpecificationResolver : IAlternateSortSpecificationResolver
    {
        public AlternateSortSpecification ResolveAlternateSort(SortListItem spec)
        {
            return new AlternateSortSpecification
            {
                Name = spec.Name,
                Content = spec.Content,
                Groups = spec.Groups,
                SortByMode = spec.SortByMode
            };
        }
    }
}
