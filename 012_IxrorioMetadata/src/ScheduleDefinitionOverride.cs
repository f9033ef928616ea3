/*
 * Declares the metadata keys for ScheduleDefinitionOverride. It repeats the property strings of
 * ScheduleDefinition and adds ScheduleDefinitionId, with all keys attached to this class's own
 * parent key.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Core.Primitives;
    
    public partial class Wkmk
        {
            public partial class ScheduleDefinitionOverride
        {
        /// <summary>
        /// This has a different name string from ScheduleDefinition's parent, which keeps
        /// identically named keys in the two classes apart.
        /// </summary>
        private static readonly MetaParentKey _parentKey =
            new MetaParentKey("ScheduleDefinitionOverride");

        public static MetaParentKey AsMetaParentKey()
        { return _parentKey; }

        public static readonly MetaPropertyKey Id =
            new MetaPropertyKey(_parentKey, "Id");
        public static readonly MetaPropertyKey ScheduleByRightOfWay =
            new MetaPropertyKey(_parentKey, "ScheduleByRightOfWay");
        /// <summary>
        /// This is the one property string this class adds beyond those in ScheduleDefinition.
        /// </summary>
        public static readonly MetaPropertyKey ScheduleDefinitionId =
            new MetaPropertyKey(_parentKey, "ScheduleDefinitionId");
        public static readonly MetaPropertyKey ScheduleName =
            new MetaPropertyKey(_parentKey, "ScheduleName");
        public static readonly MetaPropertyKey ScheduleTypeSettingIdList =
            new MetaPropertyKey(_parentKey, "ScheduleTypeSettingIdList");
    }
    }
    }
