/*
 * Declares the GraphThemeAddition parent key and ten property keys built from it; the property
 * names match GraphThemeOverride's exactly, and only the parent name string passed here sets the
 * two apart.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public class GraphThemeAddition
        {
            /// <summary>
            /// Must stay above the property keys, since static initializers run in textual order
            /// and the keys would otherwise receive a null parent.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("GraphThemeAddition");

            public static readonly MetaPropertyKey BasedOnMode = new MetaPropertyKey(_parentKey, "BasedOnMode");
            public static readonly MetaPropertyKey FacilitySpecificOutputId = new MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey StartingHeightMagnification = new MetaPropertyKey(_parentKey, "StartingHeightMagnification");
            public static readonly MetaPropertyKey GraphMode = new MetaPropertyKey(_parentKey, "GraphMode");
            public static readonly MetaPropertyKey Name = new MetaPropertyKey(_parentKey, "Name");
            public static readonly MetaPropertyKey SerializedContent = new MetaPropertyKey(_parentKey, "SerializedContent");
            public static readonly MetaPropertyKey ThemeAccessLevel = new MetaPropertyKey(_parentKey, "ThemeAccessLevel");
            public static readonly MetaPropertyKey ThemeType = new MetaPropertyKey(_parentKey, "ThemeType");
            public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");

            /// <summary>
            /// Returns the single static parent instance; it is the same reference on every call.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
