/*
 * Finds the key properties that tie a mini-grid's rows to the record that owns them. Three
 * mini-grid parents are first redirected to SubFacilityInformation, and then the model is asked
 * for the owning parent. One pairing parent gets a fixed list of three Id keys. Any other
 * mini-grid must carry a property named after its owner followed by "Id". If it does, the owner's
 * Id key is returned; if not, an exception is thrown.
 */
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaPropertyServices
{
    public class MiniGridPropertyExpander : IMiniGridPropertyExpander
    {
        private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;

        public MiniGridPropertyExpander(IMetaPropertyProviderModel metaPropertyProviderModel)
        {
            _metaPropertyProviderModel = metaPropertyProviderModel;
        }

        public MetaPropertyKey[] GetMiniGridOwnerProps(MetaParentKey miniGridMetaParentKey)
        {
            #region Exceptions

            // These three mini-grids are handled as SubFacilityInformation, so both the owner
            // lookup and the foreign-key check below use that parent instead.
            if (miniGridMetaParentKey == Wkmk.TestPointDetailInformation.AsMetaParentKey()
                || miniGridMetaParentKey == Wkmk.RectifierAnodeInformation.AsMetaParentKey()
                || miniGridMetaParentKey == Wkmk.RectifierNegativeInformation.AsMetaParentKey()
                )
            {
                miniGridMetaParentKey = Wkmk.SubFacilityInformation.AsMetaParentKey();
            }
            #endregion

            var parent = _metaPropertyProviderModel.GetParent(miniGridMetaParentKey).Parent;

            #region Exceptions

            // GetParent has already run for this key, but its result is not used here: this
            // pairing returns the Id keys of both sides and of the pairing itself.
            if (miniGridMetaParentKey == Wkmk.FacilityInspection_FacilityMaintenance.AsMetaParentKey())
            {
                return new[] {
                    new MetaPropertyKey(Wkmk.FacilityInspection.AsMetaParentKey(), "Id"), 
                    new MetaPropertyKey(Wkmk.FacilityMaintenance.AsMetaParentKey(), "Id"),
                    new MetaPropertyKey(Wkmk.FacilityInspection_FacilityMaintenance.AsMetaParentKey(), "Id")
                    };
            }

            #endregion

            // For example, an owner that formats as Facility requires a property FacilityId on the
            // mini-grid parent.
            var foreignKeyProp = "{0}Id".FormatWith(parent);
            var foreignKey = new MetaPropertyKey(miniGridMetaParentKey, foreignKeyProp);

            // If the model has no valid property for that convention name, the exception reports
            // the expected name.
            if (!_metaPropertyProviderModel.GetProperty(foreignKey).IsValid)
            {
                throw new IxrorioException("Property does not conform to the foreign key convention: {0}", foreignKeyProp);
            }

            // Gives a one-element array holding the owner's Id key.
            return new MetaPropertyKey(new MetaParentKey(parent), "Id").WrapInEnumerable().ToArray();
        }
    }
}
