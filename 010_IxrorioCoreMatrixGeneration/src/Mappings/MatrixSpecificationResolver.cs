/*
 * Converts four kinds of stored specification results (report, matrix, field computer and route)
 * into the common MatrixSpecification. Each overload copies the shared fields straight across and
 * builds the primary SortSpecification through the injected sort resolver. Only the field computer
 * overload maps real alternate sorts; the others set an empty array. Fields a source type lacks
 * are either set to explicit defaults (null prompts and mini-grid keys, Guid.Empty for the
 * selected prompt, default ThemeOutput) or left out of the initializer.
 */
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Query.DefineRoutes.Results;
using Ixrorio.Contracts.Query.FieldComputer.Results;
using Ixrorio.Contracts.Query.Reports.Results;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Results;
using System.Linq;

namespace Ixrorio.Core.MatrixGeneration.Mappings
{
    public class MatrixSpecificationResolver : IMatrixSpecificationResolver
    {
        /// <summary>
        /// Every overload uses this to map the source's SortItem into the primary
        /// SortSpecification.
        /// </summary>
        private readonly IMatrixSortSpecificationResolver _matrixSortSpecificationResolver;

        /// <summary>
        /// Only the field computer overload consults this resolver.
        /// </summary>
        private readonly IAlternateSortSpecificationResolver _alternateSortSpecificationResolver;

        public MatrixSpecificationResolver(
            IMatrixSortSpecificationResolver matrixSortSpecificationResolver,
            IAlternateSortSpecificationResolver alternateSortSpecificationResolver)
        {
            _matrixSortSpecificationResolver = matrixSortSpecificationResolver;
            _alternateSortSpecificationResolver = alternateSortSpecificationResolver;
        }

        /// <summary>
        /// Report spec path: copies the matrix-level fields of a report query, including
        /// BasedOnSpecification and MiniGridMetaParentKey. Prompts, SelectedPromptId, mini-grid
        /// definitions, LayoutFacilityCodes, SearchFields and SelectedLayoutName are not assigned,
        /// so they keep the values MatrixSpecification gives them on construction.
        /// </summary>
        public MatrixSpecification ResolveCore(GetReportSpecQueryResult spec)
        {
            return new MatrixSpecification
            {
                PropertyKeys = spec.PropertyKeys,
                FacilityCodes = spec.FacilityCodes,
                OutputClassType = spec.OutputClassType,
                PropertyTemplateContext = spec.PropertyTemplateContext,
                OutputOptionSpecification = spec.OutputOptionSpecification,
                Filter = spec.Filter,
                Medium = spec.Medium,
                ActiveFso = spec.ActiveFso,
                SortDateFirstMode = spec.SortDateFirstMode,
                SortSpecification = _matrixSortSpecificationResolver.ResolveMatrixSort(spec.SortItem),
                AlternateSorts = new AlternateSortSpecification[0],
                BasedOnSpecification = spec.BasedOnSpecification,
                ThemeOutput = spec.ThemeOutput,
                MiniGridMetaParentKey = spec.MiniGridMetaParentKey
            };
        }


        /// <summary>
        /// Matrix spec path: the only overload that carries mini-grid definitions, the mini-grid
        /// filtering key and a layout name, the last taken from SelectedLayoutThemeName. No prompt
        /// is read from this result, so Prompts is null and SelectedPromptId is Guid.Empty.
        /// </summary>
        public MatrixSpecification ResolveCore(MatrixSpecResult spec)
        {
            return new MatrixSpecification
            {
                ActiveFso = spec.ActiveFso,
                BasedOnSpecification = spec.BasedOnSpecification,
                FacilityCodes = spec.FacilityCodes,
                Filter = spec.Filter,
                Medium = spec.Medium,
                MiniGridDefinitions = spec.MiniGridDefinitions,
                MiniGridFilteringMetaParentKey = spec.MiniGridFilteringMetaParentKey,
                MiniGridMetaParentKey = spec.MiniGridMetaParentKey,
                OutputClassType = spec.OutputClassType,
                OutputOptionSpecification = spec.OutputOptionSpecification,
                Prompts = null,
                PropertyKeys = spec.PropertyKeys,
                PropertyTemplateContext = spec.PropertyTemplateContext,
                SelectedPromptId = System.Guid.Empty,
                SortDateFirstMode = spec.SortDateFirstMode,
                SortSpecification = _matrixSortSpecificationResolver.ResolveMatrixSort(spec.SortItem),
                AlternateSorts = new AlternateSortSpecification[0],
                ThemeOutput = spec.ThemeOutput,
                SelectedLayoutName = spec.SelectedLayoutThemeName
            };
        }

        /// <summary>
        /// Field computer path: the only overload that copies prompts with their selected id,
        /// LayoutFacilityCodes, SearchFields and real alternate sorts. Mini-grid keys are null and
        /// ThemeOutput is its default. AlternateSorts is projected item by item in source order,
        /// e.g. two sort list items give a two-element array. Select needs AlternateSorts to be
        /// non-null.
        /// </summary>
        public MatrixSpecification ResolveCore(GetFieldComputerSpecResult spec)
        {
            return new MatrixSpecification
            {
                ActiveFso = spec.ActiveFso,
                BasedOnSpecification = spec.BasedOnSpecification,
                FacilityCodes = spec.FacilityCodes,
                LayoutFacilityCodes = spec.LayoutFacilityCodes,
                Filter = spec.Filter,
                Medium = spec.Medium,
                MiniGridDefinitions = null,
                MiniGridFilteringMetaParentKey = null,
                MiniGridMetaParentKey = null,
                OutputClassType = spec.OutputClassType,
                OutputOptionSpecification = spec.OutputOptionSpecification,
                Prompts = spec.Prompts,
                PropertyKeys = spec.PropertyKeys,
                PropertyTemplateContext = spec.PropertyTemplateContext,
                SelectedPromptId = spec.SelectedPromptId,
                SortDateFirstMode = spec.SortDateFirstMode,
                SortSpecification = _matrixSortSpecificationResolver.ResolveMatrixSort(spec.SortItem),
                AlternateSorts = spec.AlternateSorts.Select(x => _alternateSortSpecificationResolver.ResolveAlternateSort(x)).ToArray(),
                SearchFields = spec.SearchFields,
                ThemeOutput = default(ThemeOutput)
            };
        }

        /// <summary>
        /// Route spec path: copies only the shared fields. Prompts and mini-grid keys are null,
        /// SelectedPromptId is Guid.Empty, ThemeOutput is default and alternate sorts are empty.
        /// </summary>
        public MatrixSpecification ResolveCore(GetRouteSpecResult spec)
        {
            return new MatrixSpecification
            {
                ActiveFso = spec.ActiveFso,
                BasedOnSpecification = spec.BasedOnSpecification,
                FacilityCodes = spec.FacilityCodes,
                Filter = spec.Filter,
                Medium = spec.Medium,
                MiniGridDefinitions = null,
                MiniGridFilteringMetaParentKey = null,
                MiniGridMetaParentKey = null,
                OutputClassType = spec.OutputClassType,
                OutputOptionSpecification = spec.OutputOptionSpecification,
                Prompts = null,
                PropertyKeys = spec.PropertyKeys,
                PropertyTemplateContext = spec.PropertyTemplateContext,
                SelectedPromptId = System.Guid.Empty,
                SortDateFirstMode = spec.SortDateFirstMode,
                SortSpecification = _matrixSortSpecificationResolver.ResolveMatrixSort(spec.SortItem),
                AlternateSorts = new AlternateSortSpecification[0],
                ThemeOutput = default(ThemeOutput)
            };
        }
    }
}
