/*
 * Holds per-user preference data keyed by output instance and user profile. ModuleUserPreferences
 * extends the shared base, which supplies a generated Id and the two keys. It records view layout,
 * sort, filter, schedule dates, selected routes and facilities, and last-used layouts, prompts and
 * graph settings. ModuleDataUserPreferences is a separate domain entity that stores the same two
 * keys with a string Content and a type name. The two dictionary properties are excluded from XML
 * serialization, and each has a string counterpart.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Contracts.Specification.Reports.Primitives;
using Ixrorio.Core.Filters;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.Preferences {
    public class ModuleUserPreferences : ModuleDataUserPreferencesBase {
        /// <summary>
        /// Only LastViewState gets a non-default starting value. Every other property starts at its
        /// type's default, for example null for the strings, arrays and nullable ids.
        /// </summary>
        public ModuleUserPreferences() {
            LastViewState = DataEntryViewState.MiniGridAndDataEntry;
        }
        public virtual BasedOnMode LastBasedOnMode { get; set; }
        /// <summary>
        /// These layout settings are held as strings; this class neither parses them nor checks
        /// their format.
        /// </summary>
        public virtual string MiniGridOrders { get; set; }
        public virtual string HeaderHeight { get; set; }
        public virtual string Height { get; set; }
        public virtual string LockColumnCount { get; set; }
        public virtual string DynaformState { get; set; }
        public virtual string DynaformScreenPercentage { get; set; }
        public virtual string MiniGridScreenPercentage { get; set; }
        public virtual string DynaformOrientation { get; set; }
        public virtual string MiniGridOrientation { get; set; }
        public virtual string SearchBarVisibility { get; set; }
        public virtual string ExpandedFieldGroupings { get; set; }
        /// <summary>
        /// Sort, layout, prompt, summary, graph and form choices are each kept per source: selected
        /// row, route and schedule, and all but sort also keep an exported-list entry. Each Guid?
        /// stays null until a choice is stored.
        /// </summary>
        public virtual Guid? LastSortBySelectedRow { get; set; }
        public virtual SortDateFirst LastSortDateFirstBySelectedRow { get; set; }
        public virtual Guid? LastSortByRoute { get; set; }
        public virtual SortDateFirst LastSortDateFirstByRoute { get; set; }
        public virtual Guid? LastSortBySchedule { get; set; }
        public virtual SortDateFirst LastSortDateFirstBySchedule { get; set; }
        public virtual FilterData LastFilterSelection { get; set; }
        public virtual OutputOptionSpecification OutputOptionSpecification { get; set; }

        /// <summary>
        /// Start and end each keep a DateEntryMode next to both a fixed DateTime and a point in
        /// time with offset and unit. Nothing here clears the fields the mode does not use.
        /// </summary>
        public virtual DateEntryMode ScheduleStartDateEntryMode { get; set; }
        public virtual DateTime? ScheduleStartDate { get; set; }
        public PointInTime? ScheduleStartPointInTime { get; set; }
        public int? ScheduleStartOffSet { get; set; }
        public OffSetUnit? ScheduleStartOffSetUnit { get; set; }

        public virtual DateEntryMode ScheduleEndDateEntryMode { get; set; }
        public virtual DateTime? ScheduleEndDate { get; set; }
        public PointInTime? ScheduleEndPointInTime { get; set; }
        public int? ScheduleEndOffSet { get; set; }
        public OffSetUnit? ScheduleEndOffSetUnit { get; set; }

        public virtual Guid[] SelectedRouteIds { get; set; }
        public virtual Guid? SelectedScheduleId { get; set; }
        public virtual bool XyFromSelectedRightOfWaysOnly { get; set; }
        /// <summary>
        /// XmlSerializer cannot write Dictionary types, so this map is skipped and
        /// SerializedMiniGridDefinitions is what gets written. Nothing in this class converts
        /// between them, so whoever sets one must keep the other in step.
        /// </summary>
        [XmlIgnore]
        public virtual Dictionary<ActiveFsoToken, MiniGridDefinition> MiniGridDefinitions { get; set; }
        public virtual string SerializedMiniGridDefinitions { get; set; }
        public virtual Guid? LastLayoutBySelectedRow { get; set; }
        public virtual Guid? LastLayoutByRoute { get; set; }
        public virtual Guid? LastLayoutBySchedule { get; set; }
        public virtual Guid? LastLayoutByExported { get; set; }
        public virtual Guid? LastPromptBySelectedRow { get; set; }
        public virtual Guid? LastPromptByRoute { get; set; }
        public virtual Guid? LastPromptBySchedule { get; set; }
        public virtual Guid? LastPromptByExported { get; set; }
        public virtual string ExportedListPath { get; set; }
        public virtual BasedOnOutputMode OutputMode { get; set; }
        public virtual Guid? LastSelectedFacilityThemeId { get; set; }
        public virtual bool IsAdHocFacilityTheme { get; set; }
        public virtual string[] SelectedFacilityCodes { get; set; }
        public virtual SortGroupPrintOptionCriterian PageBreak { get; set; }
        public virtual SortGroupPrintOptionCriterian LineGroup { get; set; }
        public virtual Guid? LastSummaryLayoutBySelectedRow { get; set; }
        public virtual Guid? LastSummaryLayoutByRoute { get; set; }
        public virtual Guid? LastSummaryLayoutBySchedule { get; set; }
        public virtual Guid? LastSummaryLayoutByExported { get; set; }
        public virtual Guid? LastGraphLayoutBySelectedRow { get; set; }
        public virtual Guid? LastGraphLayoutByRoute { get; set; }
        public virtual Guid? LastGraphLayoutBySchedule { get; set; }
        public virtual Guid? LastGraphLayoutByExported { get; set; }
        public virtual ThemeOutput LastThemeOutput { get; set; }
        public virtual FilterData LastGraphFilterSelection { get; set; }
        /// <summary>
        /// Same arrangement for graph bands: the dictionary is ignored by XML serialization, and
        /// SerializedGraphBandSelections carries the written form.
        /// </summary>
        [XmlIgnore]
        public virtual Dictionary<Guid, MetaPropertyKeyToken[]> GraphBandSelections { get; set; }
        public virtual string SerializedGraphBandSelections { get; set; }
        public virtual Guid? LastFormLayoutBySelectedRow { get; set; }
        public virtual Guid? LastFormLayoutBySchedule { get; set; }
        public virtual Guid? LastFormLayoutByRoute { get; set; }
        public virtual Guid? LastFormLayoutByExported { get; set; }
        public virtual DataEntryViewState LastViewState { get; set; }
    }

    /// <summary>
    /// A persisted entity and aggregate root. It repeats the output instance and user profile ids
    /// but does not derive from ModuleDataUserPreferencesBase.
    /// </summary>
    public class ModuleDataUserPreferences : Core.Domain.Entity, Core.Domain.IAggregateRoot, Core.Domain.IEntity {
        public virtual Guid FacilitySpecificOutputInstanceId { get; set; }
        public virtual Guid UserProfileId { get; set; }
        public virtual string Content { get; set; }
        public virtual string ModuleDataUserPreferencesType { get; set; }

        /// <summary>
        /// Being protected internal, it can only be called from this assembly or from subclasses.
        /// It assigns the string exactly as given.
        /// </summary>
        protected internal virtual void EditContent(string content) {
            Content = content;
        }
    }

    public class ModuleDataUserPreferencesBase {
        /// <summary>
        /// Initialized when an instance is constructed, so each new object starts with a fresh
        /// Guid. The public setter can then overwrite it with any value.
        /// </summary>
        private Guid _id = Guid.NewGuid();

        public virtual Guid Id { get { return _id; } set { _id = value; } }
        public virtual Guid FacilitySpecificOutputInstanceId { get; set; }
        public virtual Guid UserProfileId { get; set; }
    }
}
