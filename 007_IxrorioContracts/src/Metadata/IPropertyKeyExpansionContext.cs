/*
 * Read-only inputs for expanding property keys against sets of facilities. They carry the template
 * context, output medium and sort settings, plus a parent key used for mini-grid expansion.
 */
using Ixrorio.Contracts.Specification.OutputSpecification;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Metadata
{
    public interface IPropertyKeyExpansionContext
    {
        MetaPropertyKey[] PropertyKeys { get; }
        FacilityCode[] FacilityCodes { get; }
        FacilityCode[] LayoutFacilityCodes { get; }
        PropertyTemplateContext PropertyTemplateContext { get; }
        OutputMedium Medium { get; }
        MetaParentKey MiniGridMetaParentKey { get; }
        ISortSpecificationContext SortSpecificationContext { get; }
    }
}
