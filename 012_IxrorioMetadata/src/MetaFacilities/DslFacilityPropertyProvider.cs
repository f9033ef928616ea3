/*
 * Answers attribute lookups for a facility named by a plain code string, wrapping the string in a
 * FacilityCode for the meta facility provider.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaFacilities
{
    public class DslFacilityPropertyProvider : IDslFacilityPropertyProvider
    {
        private readonly IMetaFacilityProvider _metaFacilityProvider;
        
        public DslFacilityPropertyProvider(IMetaFacilityProvider metaFacilityProvider)
        {
            _metaFacilityProvider = metaFacilityProvider;
        }

        public object GetFacilityAttribute(string facilityCodeToken, string propertyName)
        {
            // A null token returns null before any lookup.
            if(facilityCodeToken == null)
                return null;
            
            // "FacilityCode" is answered from the token itself, without asking the provider.
            if(propertyName == "FacilityCode")
                return facilityCodeToken;
            
            return _metaFacilityProvider.GetFacilityAttribute(new FacilityCode(facilityCodeToken), propertyName);
        }
    }
}
