namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Ùtë = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class Facility_Pipeline {
            /// <summary>
            /// Returns the same parent instance every time, so callers get the one object that all
            /// the property keys below were built with.
            /// </summary>
            public static Ùtë.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// This must stay above the property keys. Static initializers run top to bottom, and a
            /// key built before this line would receive a null parent.
            /// </summary>
            private static readonly Ùtë.MetaParentKey _parentKey = new Ùtë.MetaParentKey("Facility_Pipeline");

            /// <summary>
            /// The parent is "Facility_Pipeline", with the underscore. Keys here never share a
            /// parent with the "Facility_OTDs" or "FacilityAddition" keys, even where the field
            /// names match.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey BridgeId = new Ùtë.MetaPropertyKey(_parentKey, "BridgeId");
            public static readonly Ùtë.MetaPropertyKey SeriesId = new Ùtë.MetaPropertyKey(_parentKey, "SeriesId");
            public static readonly Ùtë.MetaPropertyKey EndSeriesId = new Ùtë.MetaPropertyKey(_parentKey, "EndSeriesId");
            public static readonly Ùtë.MetaPropertyKey CreatedDateTime = new Ùtë.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Ùtë.MetaPropertyKey CreatedUserProfileId = new Ùtë.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// The field name and the string are identical. Keep them in step when editing, since
            /// only the string goes into the key.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey Facility_PipelineCreationDateTime = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelineCreationDateTime");
            public static readonly Ùtë.MetaPropertyKey Facility_PipelineEndMilepost = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelineEndMilepost");
            public static readonly Ùtë.MetaPropertyKey Facility_PipelineEndPoint = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelineEndPoint");
            public static readonly Ùtë.MetaPropertyKey Facility_PipelineEndPointAlpha = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelineEndPointAlpha");
            public static readonly Ùtë.MetaPropertyKey Facility_PipelineEndRelativeMilepost = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelineEndRelativeMilepost");
            public static readonly Ùtë.MetaPropertyKey Facility_PipelineRelativePoint = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelineRelativePoint");
            public static readonly Ùtë.MetaPropertyKey Facility_PipelineRelativePointAlpha = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelineRelativePointAlpha");
            public static readonly Ùtë.MetaPropertyKey Facility_PipelineEndRelativePoint = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelineEndRelativePoint");
            public static readonly Ùtë.MetaPropertyKey Facility_PipelineEndRelativePointAlpha = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelineEndRelativePointAlpha");
            public static readonly Ùtë.MetaPropertyKey Facility_PipelineMilepost = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelineMilepost");
            public static readonly Ùtë.MetaPropertyKey Facility_PipelinePoint = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelinePoint");
            public static readonly Ùtë.MetaPropertyKey Facility_PipelinePointAlpha = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelinePointAlpha");
            public static readonly Ùtë.MetaPropertyKey Facility_PipelineRelativeMilepost = new Ùtë.MetaPropertyKey(_parentKey, "Facility_PipelineRelativeMilepost");
            public static readonly Ùtë.MetaPropertyKey FacilityId = new Ùtë.MetaPropertyKey(_parentKey, "FacilityId");
            /// <summary>
            /// Same name as the Id keys in the other record types. Only the parent key makes them
            /// distinct.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey Id = new Ùtë.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ùtë.MetaPropertyKey IsDeleted = new Ùtë.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Ùtë.MetaPropertyKey LastUpdateDateTime = new Ùtë.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Ùtë.MetaPropertyKey LastUserProfileId = new Ùtë.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Ùtë.MetaPropertyKey PipelineId = new Ùtë.MetaPropertyKey(_parentKey, "PipelineId");
            public static readonly Ùtë.MetaPropertyKey PrimaryLink = new Ùtë.MetaPropertyKey(_parentKey, "PrimaryLink");
        }
    }
}
