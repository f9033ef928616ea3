/*
 * Declares the metadata keys for ReportLog. One parent key is named after the entity, and each
 * property key is built from that parent plus the property's own name string.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Core.Primitives;
    
    public partial class Wkmk
        {
            public partial class ReportLog
        {
        /// <summary>
        /// Keep this above the property keys. Static initializers run in textual order, so any key
        /// declared earlier would be built with the default value of MetaParentKey.
        /// </summary>
        private static readonly MetaParentKey _parentKey =
            new MetaParentKey("ReportLog");

        public static MetaParentKey AsMetaParentKey()
        { return _parentKey; }

        public static readonly MetaPropertyKey Id =
            new MetaPropertyKey(_parentKey, "Id");
        public static readonly MetaPropertyKey ReportDateTime =
            new MetaPropertyKey(_parentKey, "ReportDateTime");
        public static readonly MetaPropertyKey ReportDetail =
            new MetaPropertyKey(_parentKey, "ReportDetail");
        public static readonly MetaPropertyKey ReportLogReportName =
            new MetaPropertyKey(_parentKey, "ReportLogReportName");
        public static readonly MetaPropertyKey ReportUserName =
            new MetaPropertyKey(_parentKey, "ReportUserName");
    }
    }
    }
