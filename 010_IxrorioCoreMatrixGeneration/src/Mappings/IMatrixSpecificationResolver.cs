/*
 * Maps four kinds of query result (report, matrix spec, field computer and route) to the one
 * MatrixSpecification type, with one ResolveCore overload each, so the overload is picked by the
 * type of result the caller holds.
 */
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Query.DefineRoutes.Results;
using Ixrorio.Contracts.Query.FieldComputer.Results;
using Ixrorio.Contracts.Query.Reports.Results;
using Ixrorio.Contracts.Specification.OutputSpecification.Results;

namespace Ixrorio.Core.MatrixGeneration.Mappings
{
    public interface IMatrixSpecificationResolver
    {
        MatrixSpecification ResolveCore(GetReportSpecQueryResult spec);

        MatrixSpecification ResolveCore(MatrixSpecResult spec);

        MatrixSpecification ResolveCore(GetFieldComputerSpecResult spec);

        MatrixSpecification ResolveCore(GetRouteSpecResult spec);
    }
}
