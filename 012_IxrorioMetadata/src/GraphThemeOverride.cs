/*
 * Declares the GraphThemeOverride parent key and ten property keys over it, field for field the
 * same names as GraphThemeAddition, so a key here differs from its namesake there only by the
 * parent it was built with.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public class GraphThemeOverride
        {
            /// <summary>
            /// Keep this line first among the statics: initializers run in declaration order, and
            /// the property keys below read it while being constructed.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("GraphThemeOverride");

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
            /// Hands out the shared static instance rather than building a new key.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
