/*
 * Resolves the parent Id value for a changed property. It takes the data level of the property's
 * parent and steps up one level. The meta parent for that level and the facility code gives the
 * key, and the Id value for that parent is then read through the caller's getValue callback.
 */
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Core.MatrixGeneration.MatrixProperties;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaParents;

namespace Ixrorio.Metadata.Rules
{
    public class ForeignKeyValueRetriever : IForeignKeyValueRetriever
    {
        private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;
        private readonly IMetaParentKeyForDataLevelAndFacilityCode _metaParentKeyForDataLevelAndFacilityCode;

        public ForeignKeyValueRetriever(
            IMetaPropertyProviderModel metaPropertyProviderModel,
            IMetaParentKeyForDataLevelAndFacilityCode metaParentKeyForDataLevelAndFacilityCode)
        {
            _metaPropertyProviderModel = metaPropertyProviderModel;
            _metaParentKeyForDataLevelAndFacilityCode = metaParentKeyForDataLevelAndFacilityCode;
        }

        public IntelligentKeyValue GetForeignKey(MetaPropertyKey changedPropertyKey,  FacilityCode facilityCode, System.Func<MatrixProperty, object> getValue)
        {
            // The resulting key is always the Id field of the resolved parent, so parent P gives
            // the key (P, "Id").
            var parentPropertyKey =
                new MetaPropertyKey(GetParent(changedPropertyKey, facilityCode), "Id");

            var foreignIntelKeyValue = getValue(parentPropertyKey.ToMatrixProperty());

            return new IntelligentKeyValue
            {
                PropertyKey = parentPropertyKey,
                PropertyValue = foreignIntelKeyValue
            };
        }

        private MetaParentKey GetParent(MetaPropertyKey changedPropertyKey, FacilityCode facilityCode)
        {
            // Both the parent's data level and the level above it are read with .Value without a
            // check, so this relies on both being present.
            var changedParentKey =
                _metaPropertyProviderModel.GetParent(changedPropertyKey.ParentKey).DataLevel;

            var changedParentDataLevel = changedParentKey.Value.GetParent();
            // The level above, combined with the facility code, selects which meta parent is
            // treated as the foreign parent.
            var foreignParentKey =
                _metaParentKeyForDataLevelAndFacilityCode.GetMetaParentForDataLevelAndFacilityCode(
                    changedParentDataLevel.Value, facilityCode);

            return foreignParentKey;
        }
    }
}
