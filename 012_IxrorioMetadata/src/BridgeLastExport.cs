/*
 * Declares the BridgeLastExport parent key and five property keys that share it, with
 * AsMetaParentKey exposing the parent.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public class BridgeLastExport
        {
            /// <summary>
            /// Initialized before the property keys because static initializers run in declaration
            /// order; reordering would leave them a null parent.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("BridgeLastExport");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey BridgeDefinitionId = new MetaPropertyKey(_parentKey, "BridgeDefinitionId");
            public static readonly MetaPropertyKey DataLevel = new MetaPropertyKey(_parentKey, "DataLevel");
            public static readonly MetaPropertyKey FacilityType = new MetaPropertyKey(_parentKey, "FacilityType");
            public static readonly MetaPropertyKey LastExportedDateTime = new MetaPropertyKey(_parentKey, "LastExportedDateTime");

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
