/*
 * Asks for resolved required fields for given property keys and facility codes under a template
 * context and output medium; all properties are set after the empty constructor.
 */
using Ixrorio.Contracts.Domain;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Queries
{
    public class GetResolvedRequiredFieldsQuery 
    {
        public GetResolvedRequiredFieldsQuery() { }

        public MetaPropertyKey[] Content { get; set; }

        public FacilityCode[] FacilityCodes { get; set; }

        public PropertyTemplateContext Context { get; set; }

        public OutputMedium Medium { get; set; }
    }
}
