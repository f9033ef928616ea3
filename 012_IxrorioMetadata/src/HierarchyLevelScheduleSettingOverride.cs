/*
 * Declares the HierarchyLevelScheduleSettingOverride parent key and ten property keys built on it;
 * each key's name string repeats its field name, and AsMetaParentKey returns the parent.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public class HierarchyLevelScheduleSettingOverride
        {
            /// <summary>
            /// Must come first: static initializers run top to bottom, so the ten property keys
            /// would otherwise be built with a null parent.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("HierarchyLevelScheduleSettingOverride");

            /// <summary>
            /// Field names here are only labels for the key strings; renaming a field without its
            /// string argument changes C# references but not the name the key carries.
            /// </summary>
            public static readonly MetaPropertyKey EarlySurveyLimitDays = new MetaPropertyKey(_parentKey, "EarlySurveyLimitDays");
            public static readonly MetaPropertyKey GracePeriod = new MetaPropertyKey(_parentKey, "GracePeriod");
            public static readonly MetaPropertyKey GracePeriodUnit = new MetaPropertyKey(_parentKey, "GracePeriodUnit");
            public static readonly MetaPropertyKey HierarchyId = new MetaPropertyKey(_parentKey, "HierarchyId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey SchedulingTypeId = new MetaPropertyKey(_parentKey, "SchedulingTypeId");
            public static readonly MetaPropertyKey SelectedMethod = new MetaPropertyKey(_parentKey, "SelectedMethod");
            public static readonly MetaPropertyKey TargetMonth = new MetaPropertyKey(_parentKey, "TargetMonth");
            public static readonly MetaPropertyKey TargetYear = new MetaPropertyKey(_parentKey, "TargetYear");
            public static readonly MetaPropertyKey TimeBetweenSurveysId = new MetaPropertyKey(_parentKey, "TimeBetweenSurveysId");

            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
