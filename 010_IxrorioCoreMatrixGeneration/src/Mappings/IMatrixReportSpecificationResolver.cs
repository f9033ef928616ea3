/*
 * Maps a report specification query result to a matrix report specification.
 */
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Query.Reports.Results;

namespace Ixrorio.Core.MatrixGeneration.Mappings
{
    public interface IMatrixReportSpecificationResolver
    {
        MatrixReportSpecification ResolveCore(GetReportSpecQueryResult spec);
    }
}
