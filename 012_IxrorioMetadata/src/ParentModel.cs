/*
 * Presents one metadata parent as typed properties, each read on demand from the meta property
 * provider by the parent's key and a fixed attribute name. Nothing is cached, so every property
 * read goes back to the provider. Flag attributes fall back to false when the provider returns
 * null, while text and DataLevel attributes pass null through. Property listing and validity
 * checks go to the same provider, scoped by this parent.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Data;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata
{
    public class ParentModel: IParentModel
    {
        private readonly IMetaPropertyProvider _metaPropertyProvider;

        public ParentModel(IMetaPropertyProvider metaPropertyProvider, MetaParentKey metaParentKey)
        {
            MetaParentKey = metaParentKey;
            _metaPropertyProvider = metaPropertyProvider;
        }

        /// <summary>
        /// Fixed at construction and used as the lookup key for every attribute read below.
        /// </summary>
        public MetaParentKey MetaParentKey { get; private set; }

        /// <summary>
        /// The (bool?) cast unboxes the stored object, so a missing attribute reads as false; a
        /// value stored as another type, such as a string, makes the cast throw
        /// InvalidCastException instead of falling back.
        /// </summary>
        public bool AllowChangeLog => (bool?)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "AllowChangeLog") ?? false;
        public string BridgeImportOrder => (string)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "BridgeImportOrder");
        public string Caption => (string)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "Caption");
        /// <summary>
        /// Kept nullable with no fallback, so an unset level stays distinguishable from any real
        /// DataLevel value.
        /// </summary>
        public DataLevel? DataLevel => (DataLevel?)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "DataLevel");
        public bool DisableAutoGenerationDuringV7Migration => (bool?)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "DisableAutoGenerationDuringV7Migration") ?? false;
        public string FacilityType => (string)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "FacilityType");
        public bool FilterUsingHierarchySecurityOnSubscriptions => (bool?)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "FilterUsingHierarchySecurityOnSubscriptions") ?? false;
        public bool IsBackedUp => (bool?)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "IsBackedUp") ?? false;
        public bool IsInactive => (bool?)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "IsInactive") ?? false;
        public bool IsVirtual => (bool?)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "IsVirtual") ?? false;
        public string MiniGridFilter => (string)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "MiniGridFilter");
        public bool MiniGridNoDelete => (bool?)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "MiniGridNoDelete") ?? false;
        public string OtherImportParents => (string)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "OtherImportParents");
        public string Parent => (string)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "Parent");
        public string SecuritySettings => (string)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "SecuritySettings");
        public string SynchronizationKey => (string)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "SynchronizationKey");
        public string ThreeLetterAlias => (string)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "ThreeLetterAlias");
        public bool UserCanAddProperties => (bool?)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "UserCanAddProperties") ?? false;
        public string Version7MigrationHelperName => (string)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "Version7MigrationHelperName");
        public string Version7Name => (string)_metaPropertyProvider.GetParentAttributeValue(MetaParentKey, "Version7Name");

        public IEnumerable<IPropertyModel> GetProperties()
        {
            // Filters property keys whose Parent field equals this parent's name. Select is
            // deferred, so fresh PropertyModel wrappers are built each time the result is
            // enumerated.
            return _metaPropertyProvider.QueryMetaPropertyKeys(x => { x.Criterion(e => e.Parent, MetaParentKey.ParentName); })
                .Select(x => new PropertyModel(_metaPropertyProvider, x));

        }

        public bool HasProperty(string propertyName)
        {
            // The provider judges validity from a key combining this parent and the given name; no
            // property list is built.
            return _metaPropertyProvider.IsPropertyValid(new MetaPropertyKey(MetaParentKey, propertyName));
        }

        /// <summary>
        /// Delegating to the key makes logs and debugger views show the parent's identity.
        /// </summary>
        public override string ToString() {
            return MetaParentKey.ToString();
        }
    }
}
