/*
 * Exposes the class's static parent key through AsMetaParentKey.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public partial class InhibitorInjectionInspection
        {
            /// <summary>
            /// Same reference on each call.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
