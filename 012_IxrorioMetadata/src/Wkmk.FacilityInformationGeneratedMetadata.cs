/*
 * Describes the FacilityInformation entity for the metadata layer: one parent key plus a static
 * MetaPropertyKey per property, from Account through FacilityInformationImages. Every property key
 * is constructed with the same _parentKey instance, so all keys here share one parent, while
 * same-named keys in sibling classes, such as Id or CreatedDateTime, are separate objects bound to
 * their own parents. Initialization happens once, in declaration order, when the type is first
 * used.
 */
namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Primitives = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilityInformation {
            /// <summary>
            /// Returns the single shared parent key rather than building a new one, so repeated
            /// calls give reference-equal results.
            /// </summary>
            public static Primitives.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// Declared before every property key because static initializers run in textual order;
            /// moved lower, the keys above it would receive null as their parent.
            /// </summary>
            private static readonly Primitives.MetaParentKey _parentKey = new Primitives.MetaParentKey("FacilityInformation");

            public static readonly Primitives.MetaPropertyKey Account = new Primitives.MetaPropertyKey(_parentKey, "Account");
            public static readonly Primitives.MetaPropertyKey AlignmentSheetNumber = new Primitives.MetaPropertyKey(_parentKey, "AlignmentSheetNumber");
            public static readonly Primitives.MetaPropertyKey CreatedDateTime = new Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Primitives.MetaPropertyKey CreatedUserProfileId = new Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly Primitives.MetaPropertyKey EffectiveDate = new Primitives.MetaPropertyKey(_parentKey, "EffectiveDate");
            public static readonly Primitives.MetaPropertyKey FacilityActive = new Primitives.MetaPropertyKey(_parentKey, "FacilityActive");
            public static readonly Primitives.MetaPropertyKey FacilityId = new Primitives.MetaPropertyKey(_parentKey, "FacilityId");
            public static readonly Primitives.MetaPropertyKey FacilityPopulationClassification = new Primitives.MetaPropertyKey(_parentKey, "FacilityPopulationClassification");
            public static readonly Primitives.MetaPropertyKey Id = new Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Primitives.MetaPropertyKey InstallationDate = new Primitives.MetaPropertyKey(_parentKey, "InstallationDate");
            public static readonly Primitives.MetaPropertyKey IsDeleted = new Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Primitives.MetaPropertyKey LastUpdateDateTime = new Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Primitives.MetaPropertyKey LastUserProfileId = new Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Primitives.MetaPropertyKey Manufacturer = new Primitives.MetaPropertyKey(_parentKey, "Manufacturer");
            public static readonly Primitives.MetaPropertyKey Model = new Primitives.MetaPropertyKey(_parentKey, "Model");
            public static readonly Primitives.MetaPropertyKey PermanentComment = new Primitives.MetaPropertyKey(_parentKey, "PermanentComment");
            public static readonly Primitives.MetaPropertyKey ScheduleSettings = new Primitives.MetaPropertyKey(_parentKey, "ScheduleSettings");
            public static readonly Primitives.MetaPropertyKey SerialNumber = new Primitives.MetaPropertyKey(_parentKey, "SerialNumber");
            /// <summary>
            /// Sits after SerialNumber rather than in alphabetical place; declaration order among
            /// property keys has no effect on their values, only their position after _parentKey
            /// matters.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey FacilityInformationImages = new Primitives.MetaPropertyKey(_parentKey, "FacilityInformationImages");
        }
    }
}
