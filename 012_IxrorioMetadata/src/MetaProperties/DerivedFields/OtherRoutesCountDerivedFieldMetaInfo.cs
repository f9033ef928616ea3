using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class OtherRoutesCountDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        /// <summary>
        /// Has a key but no dependencies, so the field gets an inactivation-context provider that
        /// yields an empty sequence.
        /// </summary>
        public MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.Facility.FacilityOtherRoutes;
            }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            //  no invalidation dependencies for this field are required since it is an expression and it will
            //  be recalculated whenever something else is recalculated (the expression just needs to be defined).
            yield break;
        }
    }
}
