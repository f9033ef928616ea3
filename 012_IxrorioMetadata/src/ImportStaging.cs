/*
 * Declares the ImportStaging parent key and three property keys that share it.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public class ImportStaging
        {
            /// <summary>
            /// Initialized first because the property keys below read it during static
            /// initialization.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ImportStaging");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey State = new MetaPropertyKey(_parentKey, "State");
            public static readonly MetaPropertyKey UseFacilityKey = new MetaPropertyKey(_parentKey, "UseFacilityKey");

            /// <summary>
            /// Returns the same static instance each call.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
