/*
 * Holds the keys for BridgeImportLog: one static parent key and eleven property keys, each
 * constructed from that parent plus a string that repeats the field name. Callers reach the parent
 * through AsMetaParentKey and each property through its public field.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public class BridgeImportLog
        {
            /// <summary>
            /// Keep this above the keys that use it; static field initializers run top to bottom,
            /// and a later position would pass null to every MetaPropertyKey constructor below.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("BridgeImportLog");

            public static readonly MetaPropertyKey Event = new MetaPropertyKey(_parentKey, "Event");
            public static readonly MetaPropertyKey EventTime = new MetaPropertyKey(_parentKey, "EventTime");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey ImportStagingDataItemId = new MetaPropertyKey(_parentKey, "ImportStagingDataItemId");
            public static readonly MetaPropertyKey ImportStagingDataItemRowId = new MetaPropertyKey(_parentKey, "ImportStagingDataItemRowId");
            public static readonly MetaPropertyKey Parent = new MetaPropertyKey(_parentKey, "Parent");
            public static readonly MetaPropertyKey ParentDiscriminator = new MetaPropertyKey(_parentKey, "ParentDiscriminator");
            public static readonly MetaPropertyKey Property = new MetaPropertyKey(_parentKey, "Property");
            public static readonly MetaPropertyKey ImportStagingId = new MetaPropertyKey(_parentKey, "ImportStagingId");
            public static readonly MetaPropertyKey Level = new MetaPropertyKey(_parentKey, "Level");
            public static readonly MetaPropertyKey Message = new MetaPropertyKey(_parentKey, "Message");

            /// <summary>
            /// Returns the one static instance, so repeated calls give the same reference.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
