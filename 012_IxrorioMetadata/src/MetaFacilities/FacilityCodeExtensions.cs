/*
 * Extension methods that ask an IMetaFacilityProvider about a facility and convert between
 * FacilityCode and FacilityCodeToken. A null code makes both queries return false.
 */
using System.Linq.Expressions;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaFacilities.Installed;

namespace Ixrorio.Metadata.MetaFacilities
{
    public static class FacilityCodeExtensions
    {    
        public static bool IsSubFacility(this FacilityCode facilityCode, IMetaFacilityProvider metaFacilityProvider)
        {
            if(facilityCode == null)
                return false;
            // A facility counts as a sub-facility when its ParentFacilityCode attribute is not
            // null.
            return metaFacilityProvider.GetFacilityAttribute(facilityCode, x => x.ParentFacilityCode).IsNotNull();
        }

        public static bool IsFacilityContinuous(this FacilityCode facilityCode, IMetaFacilityProvider metaFacilityProvider)
        {
            if(facilityCode == null)
                return false;
            var mode = metaFacilityProvider.GetFacilityAttribute(facilityCode, x => x.Mode);
            // A missing Mode is treated as facility, so only an explicit continuous mode returns
            // true.
            return (mode ?? FacilityTypeMode.facility) == FacilityTypeMode.continuous;
        }

        public static FacilityCodeToken ToToken(this FacilityCode facilityCode)
        {
            // Both conversions copy just the Token string, in each direction.
            return new FacilityCodeToken { Token = facilityCode.Token };
        }

        public static FacilityCode ToCode(this FacilityCodeToken facilityCodeToken)
        {
            return new FacilityCode(facilityCodeToken.Token);
        }
    }
}
