/*
 * Declares the ImportLog parent key and eight property keys over it, with AsMetaParentKey
 * returning that parent.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public class ImportLog
        {
            /// <summary>
            /// Must stay above the property keys; static initializers run in declaration order, and
            /// the keys read this field while being built.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ImportLog");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey ImportLogDateTime = new MetaPropertyKey(_parentKey, "ImportLogDateTime");
            public static readonly MetaPropertyKey ImportLogDetail = new MetaPropertyKey(_parentKey, "ImportLogDetail");
            public static readonly MetaPropertyKey ImportLogFile = new MetaPropertyKey(_parentKey, "ImportLogFile");
            public static readonly MetaPropertyKey ImportLogReferenceNumber = new MetaPropertyKey(_parentKey, "ImportLogReferenceNumber");
            public static readonly MetaPropertyKey ImportLogStatus = new MetaPropertyKey(_parentKey, "ImportLogStatus");
            public static readonly MetaPropertyKey ImportLogSystemName = new MetaPropertyKey(_parentKey, "ImportLogSystemName");
            /// <summary>
            /// The string repeats the field's spelling exactly, capital ID included, so a rename
            /// has to change both together.
            /// </summary>
            public static readonly MetaPropertyKey SystemID = new MetaPropertyKey(_parentKey, "SystemID");

            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
