/*
 * Declares the metadata keys for the InhibitorInjectionInspection entity: a private parent key
 * naming the entity and a list of property keys, each built from that parent key and a name equal
 * to the field's own name. The fields are static and read-only, created once and shared by all
 * callers. The parent key field comes first so it is already initialized when the property keys
 * that take it are built.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        /// <summary>
        /// InhibitorInjectionInspection.
        /// </summary>
        public partial class InhibitorInjectionInspection
        {
            #region Constructors & Parent Key
            /// <summary>
            /// Private, so code outside the class cannot read it through this field. It must
            /// precede the property fields in this file because static initializers within one part
            /// run in textual order, and a later position would hand null to the keys declared
            /// above it.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("InhibitorInjectionInspection");
            #endregion

            #region Properties
            public static readonly MetaPropertyKey ActualInjectionRate = new MetaPropertyKey(_parentKey, "ActualInjectionRate");
            public static readonly MetaPropertyKey BulkStorageBottomGauge = new MetaPropertyKey(_parentKey, "BulkStorageBottomGauge");
            public static readonly MetaPropertyKey BulkStorageTopGauge = new MetaPropertyKey(_parentKey, "BulkStorageTopGauge");
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey CurrentMeterRead = new MetaPropertyKey(_parentKey, "CurrentMeterRead");
            public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey InhibitorBrand = new MetaPropertyKey(_parentKey, "InhibitorBrand");
            public static readonly MetaPropertyKey InhibitorType = new MetaPropertyKey(_parentKey, "InhibitorType");
            public static readonly MetaPropertyKey IntervalBetweenDoses = new MetaPropertyKey(_parentKey, "IntervalBetweenDoses");
            /// <summary>
            /// IPMaxRate and IPMinRate, CurrentMeterRead and PreviousMeterRead, SwitchStatusFound
            /// and SwitchStatusLeft, and the two BulkStorage gauges form pairs of separate keys;
            /// nothing in this class relates one member of a pair to the other.
            /// </summary>
            public static readonly MetaPropertyKey IPMaxRate = new MetaPropertyKey(_parentKey, "IPMaxRate");
            public static readonly MetaPropertyKey IPMinRate = new MetaPropertyKey(_parentKey, "IPMinRate");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey PreviousMeterRead = new MetaPropertyKey(_parentKey, "PreviousMeterRead");
            public static readonly MetaPropertyKey Quantity = new MetaPropertyKey(_parentKey, "Quantity");
            public static readonly MetaPropertyKey QuantityUnits = new MetaPropertyKey(_parentKey, "QuantityUnits");
            public static readonly MetaPropertyKey SwitchStatusFound = new MetaPropertyKey(_parentKey, "SwitchStatusFound");
            public static readonly MetaPropertyKey SwitchStatusLeft = new MetaPropertyKey(_parentKey, "SwitchStatusLeft");
            #endregion
        }
    }
}
