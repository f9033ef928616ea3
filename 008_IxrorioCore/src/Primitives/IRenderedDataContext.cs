/*
 * Declares the template context, output medium and facility codes that rendered data belongs to.
 */
namespace Ixrorio.Core.Primitives
{
    public interface IRenderedDataContext
    {
        PropertyTemplateContext PropertyTemplateContext { get; }
        OutputMedium Medium { get; }
        FacilityCode[] FacilityCodes { get; }
    }
}
