/*
 * Declares the metadata keys for RightOfWay. A single parent key is created first, and each
 * property key pairs that parent with a property name string. The creation, update and deletion
 * keys here recur, spelled identically, in most sibling classes.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Core.Primitives;
    
    public partial class Wkmk
        {
            public partial class RightOfWay
        {
        /// <summary>
        /// Declaration order matters only for this field: it must precede every MetaPropertyKey
        /// initializer below that reads it.
        /// </summary>
        private static readonly MetaParentKey _parentKey =
            new MetaParentKey("RightOfWay");

        /// <summary>
        /// Hands back the static _parentKey field rather than building a new MetaParentKey, so
        /// callers get the value the property keys were built with.
        /// </summary>
        public static MetaParentKey AsMetaParentKey()
        { return _parentKey; }

        public static readonly MetaPropertyKey CreatedDateTime =
            new MetaPropertyKey(_parentKey, "CreatedDateTime");
        public static readonly MetaPropertyKey CreatedUserProfileId =
            new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
        /// <summary>
        /// "Id" recurs in the other classes too. The pair stays distinct only because each class
        /// passes its own parent key.
        /// </summary>
        public static readonly MetaPropertyKey Id =
            new MetaPropertyKey(_parentKey, "Id");
        public static readonly MetaPropertyKey IsDeleted =
            new MetaPropertyKey(_parentKey, "IsDeleted");
        public static readonly MetaPropertyKey LastUpdateDateTime =
            new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
        public static readonly MetaPropertyKey LastUserProfileId =
            new MetaPropertyKey(_parentKey, "LastUserProfileId");
        public static readonly MetaPropertyKey RightOfWayAttachedDocument =
            new MetaPropertyKey(_parentKey, "RightOfWayAttachedDocument");
        /// <summary>
        /// The string, not the C# field name, is what the key carries. Renaming the field leaves
        /// the key unchanged, while editing the string changes it.
        /// </summary>
        public static readonly MetaPropertyKey RightOfWayCode =
            new MetaPropertyKey(_parentKey, "RightOfWayCode");
        public static readonly MetaPropertyKey RightOfWayName =
            new MetaPropertyKey(_parentKey, "RightOfWayName");
    }
    }
    }
