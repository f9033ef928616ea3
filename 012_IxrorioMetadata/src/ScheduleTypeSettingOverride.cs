/*
 * Declares the metadata keys for ScheduleTypeSettingOverride, the largest of the scheduling key
 * sets. All keys share one parent key built at the top. Compared with ScheduleTypeSettingAddition,
 * it adds keys for auto-selection, grace periods, early and delinquent windows, target month and
 * year, and per-year requirements. It lacks BaseFacilityCode and IsInstalled.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Core.Primitives;
    
    public partial class Wkmk
        {
            public partial class ScheduleTypeSettingOverride
        {
        /// <summary>
        /// Every property initializer below passes this value, so it must be declared and
        /// initialized before them.
        /// </summary>
        private static readonly MetaParentKey _parentKey =
            new MetaParentKey("ScheduleTypeSettingOverride");

        /// <summary>
        /// Returns the stored parent key field unchanged.
        /// </summary>
        public static MetaParentKey AsMetaParentKey()
        { return _parentKey; }

        /// <summary>
        /// This string appears only in this class among those shown.
        /// </summary>
        public static readonly MetaPropertyKey AutoSelectExpression =
            new MetaPropertyKey(_parentKey, "AutoSelectExpression");
        public static readonly MetaPropertyKey DueDateCalculationMethod =
            new MetaPropertyKey(_parentKey, "DueDateCalculationMethod");
        public static readonly MetaPropertyKey EarlySurveyLimitDays =
            new MetaPropertyKey(_parentKey, "EarlySurveyLimitDays");
        public static readonly MetaPropertyKey GracePeriod =
            new MetaPropertyKey(_parentKey, "GracePeriod");
        /// <summary>
        /// GracePeriod and GracePeriodUnit are two separate keys with separate strings. Each has
        /// its own entry rather than one combined property.
        /// </summary>
        public static readonly MetaPropertyKey GracePeriodUnit =
            new MetaPropertyKey(_parentKey, "GracePeriodUnit");
        public static readonly MetaPropertyKey Hide =
            new MetaPropertyKey(_parentKey, "Hide");
        public static readonly MetaPropertyKey Id =
            new MetaPropertyKey(_parentKey, "Id");
        public static readonly MetaPropertyKey IncludeDelinquentWithinDays =
            new MetaPropertyKey(_parentKey, "IncludeDelinquentWithinDays");
        public static readonly MetaPropertyKey LevelWorkLoad =
            new MetaPropertyKey(_parentKey, "LevelWorkLoad");
        public static readonly MetaPropertyKey MinimumPercentScheduled =
            new MetaPropertyKey(_parentKey, "MinimumPercentScheduled");
        /// <summary>
        /// The string reads "MultYearSurveyStart" as written, and lookups by name must use that
        /// exact spelling.
        /// </summary>
        public static readonly MetaPropertyKey MultYearSurveyStart =
            new MetaPropertyKey(_parentKey, "MultYearSurveyStart");
        public static readonly MetaPropertyKey OnlyHighestPriorityDueIsScheduled =
            new MetaPropertyKey(_parentKey, "OnlyHighestPriorityDueIsScheduled");
        public static readonly MetaPropertyKey PercentNeededToCompleteSurvey =
            new MetaPropertyKey(_parentKey, "PercentNeededToCompleteSurvey");
        public static readonly MetaPropertyKey RequiredInspectionsPerCalendarYear =
            new MetaPropertyKey(_parentKey, "RequiredInspectionsPerCalendarYear");
        public static readonly MetaPropertyKey SchedulingPriority =
            new MetaPropertyKey(_parentKey, "SchedulingPriority");
        /// <summary>
        /// SchedulingTypeId and SchedulingTypeName are both keyed here. ScheduleTypeSettingAddition
        /// has only SchedulingTypeName.
        /// </summary>
        public static readonly MetaPropertyKey SchedulingTypeId =
            new MetaPropertyKey(_parentKey, "SchedulingTypeId");
        public static readonly MetaPropertyKey SchedulingTypeName =
            new MetaPropertyKey(_parentKey, "SchedulingTypeName");
        public static readonly MetaPropertyKey SelectedMethod =
            new MetaPropertyKey(_parentKey, "SelectedMethod");
        public static readonly MetaPropertyKey SurveySeasonEndMonth =
            new MetaPropertyKey(_parentKey, "SurveySeasonEndMonth");
        public static readonly MetaPropertyKey SurveySeasonStartMonth =
            new MetaPropertyKey(_parentKey, "SurveySeasonStartMonth");
        /// <summary>
        /// TargetMonth and TargetYear are independent keys. Nothing in this class ties one to the
        /// other.
        /// </summary>
        public static readonly MetaPropertyKey TargetMonth =
            new MetaPropertyKey(_parentKey, "TargetMonth");
        public static readonly MetaPropertyKey TargetYear =
            new MetaPropertyKey(_parentKey, "TargetYear");
        public static readonly MetaPropertyKey TimeBetweenSurveysId =
            new MetaPropertyKey(_parentKey, "TimeBetweenSurveysId");
    }
    }
    }
