/*
 * Builds the metadata keys for Facility_Pipeline: one private parent key and a public static
 * MetaPropertyKey for each of its twenty-five properties, every key made from that parent and a
 * string equal to the field name. The parent is created first and the keys after it, because
 * static initializers run once in textual order. Callers take keys from the fields and the parent
 * from AsMetaParentKey.
 */
namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Primitives = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class Facility_Pipeline {
            /// <summary>
            /// Returns the already built parent instance; repeated calls are reference-equal.
            /// </summary>
            public static Primitives.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// Must remain the first static field initialized; the twenty-five keys below read it
            /// while being constructed, and any key placed above it would get null.
            /// </summary>
            private static readonly Primitives.MetaParentKey _parentKey = new Primitives.MetaParentKey("Facility_Pipeline");

            /// <summary>
            /// BridgeId, SeriesId and EndSeriesId sit ahead of the alphabetical run; position among
            /// keys does not alter their values.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey BridgeId = new Primitives.MetaPropertyKey(_parentKey, "BridgeId");
            public static readonly Primitives.MetaPropertyKey SeriesId = new Primitives.MetaPropertyKey(_parentKey, "SeriesId");
            public static readonly Primitives.MetaPropertyKey EndSeriesId = new Primitives.MetaPropertyKey(_parentKey, "EndSeriesId");
            public static readonly Primitives.MetaPropertyKey CreatedDateTime = new Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Primitives.MetaPropertyKey CreatedUserProfileId = new Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// Facility_PipelineCreationDateTime is a key separate from CreatedDateTime; the two
            /// strings differ, so they name different properties under this parent.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey Facility_PipelineCreationDateTime = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelineCreationDateTime");
            /// <summary>
            /// Start and end positions get parallel keys: Milepost, Point, PointAlpha,
            /// RelativeMilepost, RelativePoint and RelativePointAlpha each have an End counterpart,
            /// twelve keys in all.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey Facility_PipelineEndMilepost = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelineEndMilepost");
            public static readonly Primitives.MetaPropertyKey Facility_PipelineEndPoint = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelineEndPoint");
            public static readonly Primitives.MetaPropertyKey Facility_PipelineEndPointAlpha = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelineEndPointAlpha");
            public static readonly Primitives.MetaPropertyKey Facility_PipelineEndRelativeMilepost = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelineEndRelativeMilepost");
            public static readonly Primitives.MetaPropertyKey Facility_PipelineRelativePoint = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelineRelativePoint");
            public static readonly Primitives.MetaPropertyKey Facility_PipelineRelativePointAlpha = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelineRelativePointAlpha");
            public static readonly Primitives.MetaPropertyKey Facility_PipelineEndRelativePoint = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelineEndRelativePoint");
            public static readonly Primitives.MetaPropertyKey Facility_PipelineEndRelativePointAlpha = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelineEndRelativePointAlpha");
            public static readonly Primitives.MetaPropertyKey Facility_PipelineMilepost = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelineMilepost");
            public static readonly Primitives.MetaPropertyKey Facility_PipelinePoint = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelinePoint");
            public static readonly Primitives.MetaPropertyKey Facility_PipelinePointAlpha = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelinePointAlpha");
            public static readonly Primitives.MetaPropertyKey Facility_PipelineRelativeMilepost = new Primitives.MetaPropertyKey(_parentKey, "Facility_PipelineRelativeMilepost");
            /// <summary>
            /// FacilityId and PipelineId are separate keys under this same parent, and FacilityId
            /// here is a distinct object from the FacilityId keys of the sibling classes.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey FacilityId = new Primitives.MetaPropertyKey(_parentKey, "FacilityId");
            public static readonly Primitives.MetaPropertyKey Id = new Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Primitives.MetaPropertyKey IsDeleted = new Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Primitives.MetaPropertyKey LastUpdateDateTime = new Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Primitives.MetaPropertyKey LastUserProfileId = new Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Primitives.MetaPropertyKey PipelineId = new Primitives.MetaPropertyKey(_parentKey, "PipelineId");
            /// <summary>
            /// PrimaryLink closes the list; a new key added after it still gets a non-null parent,
            /// as long as it follows _parentKey.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey PrimaryLink = new Primitives.MetaPropertyKey(_parentKey, "PrimaryLink");
        }
    }
}
