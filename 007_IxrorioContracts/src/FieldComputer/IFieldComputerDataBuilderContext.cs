/*
 * Read-only context handed to a field computer data builder. It says which facilities and property
 * keys to include, the output medium, the search fields, and one main sort with any alternate
 * sorts.
 */
using Ixrorio.Contracts.Specification.OutputSpecification;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.FieldComputer
{
    public interface IFieldComputerDataBuilderContext
    {
        FacilityCode[] FacilityCodes { get; }
        FacilityCode[] LayoutFacilityCodes { get; }
        BasedOnMode BasedOnMode { get; }
        MetaPropertyKey[] PropertyKeys { get; }
        OutputMedium Medium { get; }
        ISortSpecificationContext SortSpecificationContext { get; }
        ISortSpecificationContext[] AlternateSorts { get; }
        MetaPropertyKey[] SearchFields { get; }
    }
}
