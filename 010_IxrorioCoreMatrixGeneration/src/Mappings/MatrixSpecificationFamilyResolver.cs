/*
 * Turns a DynaContentSpecFamilyResult into a MatrixSpecificationFamily by resolving the parent and
 * each child through the injected matrix specification resolver.
 */
using System.Linq;
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Specification.OutputSpecification.Results;

namespace Ixrorio.Core.MatrixGeneration.Mappings
{
    public class MatrixSpecificationFamilyResolver : IMatrixSpecificationFamilyResolver
    {
        private readonly IMatrixSpecificationResolver _matrixSpecificationResolver;

        public MatrixSpecificationFamilyResolver(IMatrixSpecificationResolver matrixSpecificationResolver)
        {
            _matrixSpecificationResolver = matrixSpecificationResolver;
        }

        public MatrixSpecificationFamily ResolveCore(DynaContentSpecFamilyResult spec)
        {
            // A null or empty Children collection becomes an empty array, so consumers can iterate
            // Children directly. Otherwise children are resolved in source order, e.g. three
            // children yield three specifications.
            return new MatrixSpecificationFamily
            {
                Parent = _matrixSpecificationResolver.ResolveCore(spec.Parent),
                Children = spec.Children != null && spec.Children.Any()
                    ? spec.Children.Select(x => _matrixSpecificationResolver.ResolveCore(x)).ToArray()
                    : Enumerable.Empty<MatrixSpecification>().ToArray()
            };
        }
    }
}
