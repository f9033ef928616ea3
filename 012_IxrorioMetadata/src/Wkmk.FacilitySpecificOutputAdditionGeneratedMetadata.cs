/*
 * Lists the metadata keys of FacilitySpecificOutputAddition: a parent key and seven property keys
 * built from it during one-time type initialization.
 */
namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Primitives = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilitySpecificOutputAddition {
            /// <summary>
            /// Returns the parent key created by the initializer below; it is the same object on
            /// each call.
            /// </summary>
            public static Primitives.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// Declared before the property keys, since static initializers run in order and the
            /// later keys depend on it being non-null.
            /// </summary>
            private static readonly Primitives.MetaParentKey _parentKey = new Primitives.MetaParentKey("FacilitySpecificOutputAddition");

            /// <summary>
            /// Leads the list out of alphabetical order; that has no effect, as only placement
            /// after _parentKey matters.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey SerializedFacilityCodes = new Primitives.MetaPropertyKey(_parentKey, "SerializedFacilityCodes");
            public static readonly Primitives.MetaPropertyKey FacilitySpecificOutputId = new Primitives.MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
            public static readonly Primitives.MetaPropertyKey FacilitySpecificOutputInstanceId = new Primitives.MetaPropertyKey(_parentKey, "FacilitySpecificOutputInstanceId");
            public static readonly Primitives.MetaPropertyKey FacilitySpecificOutputTypeMode = new Primitives.MetaPropertyKey(_parentKey, "FacilitySpecificOutputTypeMode");
            public static readonly Primitives.MetaPropertyKey Id = new Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Primitives.MetaPropertyKey OutputClassType = new Primitives.MetaPropertyKey(_parentKey, "OutputClassType");
            public static readonly Primitives.MetaPropertyKey OutputMedium = new Primitives.MetaPropertyKey(_parentKey, "OutputMedium");
        }
    }
}
