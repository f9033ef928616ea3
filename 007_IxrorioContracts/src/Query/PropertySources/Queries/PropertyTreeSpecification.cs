/*
 * Settings for a property tree request: template context, facility codes, output medium and output
 * class type. The full constructor sets all four. The parameterless one leaves them at their
 * defaults so they can be filled through the public setters.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Queries
{
    public class PropertyTreeSpecification
    {
        public PropertyTreeSpecification(PropertyTemplateContext context, FacilityCode[] facilityCodes, OutputMedium medium, OutputClassType outputClassType)
        {
            Context = context;
            FacilityCodes = facilityCodes;
            Medium = medium;
            OutputClassType = outputClassType;
        }

        public PropertyTreeSpecification()
        {
        }

        public PropertyTemplateContext Context { get; set; }
        public FacilityCode[] FacilityCodes { get; set; }
        public OutputMedium Medium { get; set; }
        public OutputClassType OutputClassType { get; set; }
    }
}
