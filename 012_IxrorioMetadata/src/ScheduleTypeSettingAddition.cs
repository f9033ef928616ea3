/*
 * Declares the metadata keys for ScheduleTypeSettingAddition. One parent key is created and each
 * scheduling property key is built from it. Many strings also appear in
 * ScheduleTypeSettingOverride, but the keys differ because the parents differ. BaseFacilityCode
 * and IsInstalled are not among those Override strings.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Core.Primitives;
    
    public partial class Wkmk
        {
            public partial class ScheduleTypeSettingAddition
        {
        /// <summary>
        /// Static initializers run in textual order, so this must stay above the keys that read it.
        /// </summary>
        private static readonly MetaParentKey _parentKey =
            new MetaParentKey("ScheduleTypeSettingAddition");

        public static MetaParentKey AsMetaParentKey()
        { return _parentKey; }

        public static readonly MetaPropertyKey BaseFacilityCode =
            new MetaPropertyKey(_parentKey, "BaseFacilityCode");
        /// <summary>
        /// DueDateCalculationMethod, SelectedMethod and the scheduling priority keys reuse Override
        /// strings exactly. Any code that maps between the two classes by name relies on that.
        /// </summary>
        public static readonly MetaPropertyKey DueDateCalculationMethod =
            new MetaPropertyKey(_parentKey, "DueDateCalculationMethod");
        public static readonly MetaPropertyKey Id =
            new MetaPropertyKey(_parentKey, "Id");
        public static readonly MetaPropertyKey IsInstalled =
            new MetaPropertyKey(_parentKey, "IsInstalled");
        public static readonly MetaPropertyKey LevelWorkLoad =
            new MetaPropertyKey(_parentKey, "LevelWorkLoad");
        public static readonly MetaPropertyKey OnlyHighestPriorityDueIsScheduled =
            new MetaPropertyKey(_parentKey, "OnlyHighestPriorityDueIsScheduled");
        public static readonly MetaPropertyKey PercentNeededToCompleteSurvey =
            new MetaPropertyKey(_parentKey, "PercentNeededToCompleteSurvey");
        public static readonly MetaPropertyKey SchedulingPriority =
            new MetaPropertyKey(_parentKey, "SchedulingPriority");
        public static readonly MetaPropertyKey SchedulingTypeName =
            new MetaPropertyKey(_parentKey, "SchedulingTypeName");
        public static readonly MetaPropertyKey SelectedMethod =
            new MetaPropertyKey(_parentKey, "SelectedMethod");
        /// <summary>
        /// SurveySeasonEndMonth is declared before SurveySeasonStartMonth only because the keys are
        /// ordered by name.
        /// </summary>
        public static readonly MetaPropertyKey SurveySeasonEndMonth =
            new MetaPropertyKey(_parentKey, "SurveySeasonEndMonth");
        public static readonly MetaPropertyKey SurveySeasonStartMonth =
            new MetaPropertyKey(_parentKey, "SurveySeasonStartMonth");
        /// <summary>
        /// As in the Override class, this string names an id rather than a duration value.
        /// </summary>
        public static readonly MetaPropertyKey TimeBetweenSurveysId =
            new MetaPropertyKey(_parentKey, "TimeBetweenSurveysId");
    }
    }
    }
