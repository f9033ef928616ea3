/*
 * Query with a template context, facility codes and an output medium, which is Pdf when the caller
 * leaves it out.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Queries
{
    public class GetPropertyItemsQuery
    {
        public GetPropertyItemsQuery(PropertyTemplateContext context, FacilityCode[] facilityCodes, OutputMedium outputMedium = OutputMedium.Pdf)
        {
            Context = context;
            FacilityCodes = facilityCodes;
            Medium = outputMedium;
        }

        public PropertyTemplateContext Context { get; private set; }

        /// <summary>
        /// A public field rather than a property, so unlike Context and Medium it can be reassigned
        /// after construction.
        /// </summary>
        public FacilityCode[] FacilityCodes;

        public OutputMedium Medium { get; private set; }
    }
}
