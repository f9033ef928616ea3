/*
 * Declares a parent key for BridgeExportLog and nine property keys under it, each built from that
 * one shared parent key and a name string equal to the field's own name; AsMetaParentKey returns
 * the parent key itself.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public class BridgeExportLog
        {
            /// <summary>
            /// Must stay first: static initializers run in textual order, so placed below the
            /// property keys it would still be null when they are built.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("BridgeExportLog");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey JobQueueId = new MetaPropertyKey(_parentKey, "JobQueueId");
            public static readonly MetaPropertyKey EventTime = new MetaPropertyKey(_parentKey, "EventTime");
            public static readonly MetaPropertyKey DataLevel = new MetaPropertyKey(_parentKey, "DataLevel");
            public static readonly MetaPropertyKey FacilityCode = new MetaPropertyKey(_parentKey, "FacilityCode");
            public static readonly MetaPropertyKey RecordCount = new MetaPropertyKey(_parentKey, "RecordCount");
            public static readonly MetaPropertyKey Event = new MetaPropertyKey(_parentKey, "Event");
            public static readonly MetaPropertyKey Level = new MetaPropertyKey(_parentKey, "Level");
            public static readonly MetaPropertyKey Message = new MetaPropertyKey(_parentKey, "Message");

            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
