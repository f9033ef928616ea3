using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Matrix
{
    /// <summary>
    /// Wrapper - A contracts-domain wrapper for the Matrix Specification repository holder.
    /// </summary>
    public interface IMatrixSpecificationWrapper
    {
        /// <summary>
        /// Nullable, so there may be no current sort mode.
        /// </summary>
        SortByMode? GetCurrentSortByMode();
        FacilityCode[] GetCurrentFacilityCodes();
        /// <summary>
        /// This should never be hardcoded inside Matrix Controllers anywhere, especially when part of a workflow.
        /// </summary>
        OutputClassType GetOutputClassType();
        /// <summary>
        /// Checks one key; PropertyKeys exposes the full set.
        /// </summary>
        bool HasPropertyKey(MetaPropertyKey propertyKey);

        MetaPropertyKey[] PropertyKeys { get; }
        /// <summary>
        /// FacilityCodes and LayoutFacilityCodes are separate lists.
        /// </summary>
        FacilityCode[] FacilityCodes { get; }
        FacilityCode[] LayoutFacilityCodes { get; }
        OutputClassType OutputClassType { get; }
        BasedOnSpecification BasedOnSpecification { get; } // Mile Post Snapping Based On
        OutputOptionSpecification OutputOptionSpecification { get; }  // Output Options & Add/Delete function
        MetaParentKey MiniGridMetaParentKey { get; }
        ThemeOutput ThemeOutput { get; }
        MatrixSortSpecification SortSpecification { get; }
        AlternateSortSpecification[] AlternateSorts { get; }
        MetaPropertyKey[] SearchFields { get; }
        ActiveFso ActiveFso { get; }
        /// <summary>
        /// SortDateFirstMode and Filter are the only settable members, so callers may change them
        /// through this wrapper.
        /// </summary>
        SortDateFirst SortDateFirstMode { get; set; }
        FilterData Filter { get; set; }
        PropertyTemplateContext PropertyTemplateContext { get; }
        OutputMedium Medium { get; }
    }
}
