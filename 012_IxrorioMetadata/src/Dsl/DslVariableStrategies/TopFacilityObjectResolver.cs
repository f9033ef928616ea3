/*
 * Specialises FacilityObjectResolver for the $TopFacility object. It keeps the base behaviour but
 * swaps in its own object name and SQL variable prefix. It resolves against the parent of the
 * facility in scope instead of that facility itself.
 */
using Ixrorio.Core.Primitives;
using Meldemex.Core.Container;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaFacilities.Installed;

namespace Ixrorio.Metadata.Dsl.DslVariableStrategies
{
    public class TopFacilityObjectResolver : FacilityObjectResolver
    {
        private const string OBJECT_NAME = "TopFacility";
        private readonly IMetaFacilityProvider _metaFacilityProvider;
        
        public TopFacilityObjectResolver(IDslFacilityPropertyProvider dslFacilityPropertyProvider, IMetaFacilityProvider metaFacilityProvider, IMetaFacilitiesItemTypeInfoProvider typeInfoProvider)
            : base(dslFacilityPropertyProvider, typeInfoProvider)
        {
            _metaFacilityProvider = metaFacilityProvider;
        }

        protected override string GetObjectName()
        {
            return OBJECT_NAME;
        }

        /// <summary>
        /// Goes up one level only: code B with parent A gives A, while A with no parent stays A.
        /// </summary>
        protected override string GetFacilityCode(IExpressionScope scope)
        {
            var facilityCode = scope.Get<FacilityCode>().Token;
            var parentFacilityCode = _metaFacilityProvider.GetParentFacilityCode(new FacilityCode(facilityCode));
            if (parentFacilityCode != (FacilityCode)null)
            {
                facilityCode = parentFacilityCode.Token;
            }

            return facilityCode;
        }

        public override string VariableNameBase => "@topFacility";
    }
}
