/*
 * Builds a MatrixReportSpecification from a report spec query result. Report-level settings (graph
 * options, the various last layouts, sort, form, theme, paging, line group, naming) are copied
 * directly. The matrix part is delegated to the injected IMatrixSpecificationResolver. Both draw
 * on the same query result, so values such as MiniGridMetaParentKey end up on both the report and
 * its nested matrix specification.
 */
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Query.Reports.Results;

namespace Ixrorio.Core.MatrixGeneration.Mappings
{
    public class MatrixReportSpecificationResolver : IMatrixReportSpecificationResolver
    {
        private readonly IMatrixSpecificationResolver _matrixSpecificationResolver;

        public MatrixReportSpecificationResolver(IMatrixSpecificationResolver matrixSpecificationResolver)
        {
            _matrixSpecificationResolver = matrixSpecificationResolver;
        }

        public MatrixReportSpecification ResolveCore(GetReportSpecQueryResult spec)
        {
            // The nested MatrixSpecification is resolved while this initializer runs, so any
            // exception from the matrix resolver comes out of ResolveCore before a report object
            // exists.
            return new MatrixReportSpecification
            {
                FacilitySpecificOutputTypeMode = spec.FacilitySpecificOutputTypeMode,
                GraphBandSelections = spec.GraphBandSelections,
                LastGraphLayout = spec.LastGraphLayout,
                GraphFilter = spec.GraphFilter,
                LastLayout = spec.LastLayout,
                LastSummaryLayout = spec.LastSummaryLayout,
                LastSort = spec.LastSort,
                LastForm = spec.LastForm,
                LastThemeOutput = spec.LastThemeOutput,
                PageBreak = spec.PageBreak,
                LineGroup = spec.LineGroup,
                IsGeneratedInstance = spec.IsGeneratedInstance,
                GroupName = spec.GroupName,
                ProfileName = spec.ProfileName,
                MatrixSpecification = _matrixSpecificationResolver.ResolveCore(spec),
                MiniGridMetaParentKey = spec.MiniGridMetaParentKey
            };
        }
    }
}
