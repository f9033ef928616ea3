/*
 * Declares the metadata keys for ScheduleDefinition. A parent key is built once and four property
 * keys are derived from it.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Core.Primitives;
    
    public partial class Wkmk
        {
            public partial class ScheduleDefinition
        {
        /// <summary>
        /// The property initializers below read this, so it must stay declared above them.
        /// </summary>
        private static readonly MetaParentKey _parentKey =
            new MetaParentKey("ScheduleDefinition");

        public static MetaParentKey AsMetaParentKey()
        { return _parentKey; }

        public static readonly MetaPropertyKey Id =
            new MetaPropertyKey(_parentKey, "Id");
        public static readonly MetaPropertyKey ScheduleByRightOfWay =
            new MetaPropertyKey(_parentKey, "ScheduleByRightOfWay");
        public static readonly MetaPropertyKey ScheduleName =
            new MetaPropertyKey(_parentKey, "ScheduleName");
        /// <summary>
        /// The string names a list of ids. The key itself is built the same way as any single-value
        /// key.
        /// </summary>
        public static readonly MetaPropertyKey ScheduleTypeSettingIdList =
            new MetaPropertyKey(_parentKey, "ScheduleTypeSettingIdList");
    }
    }
    }
