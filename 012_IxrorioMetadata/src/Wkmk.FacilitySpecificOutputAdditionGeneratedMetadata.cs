namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Ùtë = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilitySpecificOutputAddition {
            /// <summary>
            /// Returns the parent key used by every FacilitySpecificOutputAddition property key.
            /// </summary>
            public static Ùtë.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// This must come before the property keys. Static initializers run in textual order,
            /// so this has to be set before they read it.
            /// </summary>
            private static readonly Ùtë.MetaParentKey _parentKey = new Ùtë.MetaParentKey("FacilitySpecificOutputAddition");

            /// <summary>
            /// This is a single key for the SerializedFacilityCodes field as a whole, not one key
            /// for each code.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey SerializedFacilityCodes = new Ùtë.MetaPropertyKey(_parentKey, "SerializedFacilityCodes");
            public static readonly Ùtë.MetaPropertyKey FacilitySpecificOutputId = new Ùtë.MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
            public static readonly Ùtë.MetaPropertyKey FacilitySpecificOutputInstanceId = new Ùtë.MetaPropertyKey(_parentKey, "FacilitySpecificOutputInstanceId");
            public static readonly Ùtë.MetaPropertyKey FacilitySpecificOutputTypeMode = new Ùtë.MetaPropertyKey(_parentKey, "FacilitySpecificOutputTypeMode");
            public static readonly Ùtë.MetaPropertyKey Id = new Ùtë.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ùtë.MetaPropertyKey OutputClassType = new Ùtë.MetaPropertyKey(_parentKey, "OutputClassType");
            public static readonly Ùtë.MetaPropertyKey OutputMedium = new Ùtë.MetaPropertyKey(_parentKey, "OutputMedium");
        }
    }
}
