/*
 * Declares the HierarchySecurityRight parent key and three property keys built on it.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public class HierarchySecurityRight
        {
            /// <summary>
            /// Declared ahead of the property keys because static initializers run in textual
            /// order.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("HierarchySecurityRight");

            public static readonly MetaPropertyKey HierarchyId = new MetaPropertyKey(_parentKey, "HierarchyId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");

            /// <summary>
            /// Returns the shared static instance.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
