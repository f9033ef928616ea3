/*
 * Maps a DynaContentSpecFamilyResult to a MatrixSpecificationFamily, the family counterpart of the
 * single-specification resolvers.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Results;

namespace Ixrorio.Core.MatrixGeneration.Mappings
{
    public interface IMatrixSpecificationFamilyResolver
    {
        MatrixSpecificationFamily ResolveCore(DynaContentSpecFamilyResult spec);
    }
}
