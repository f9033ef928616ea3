/*
 * Result of a data output request. It returns the named output with its lists of layouts, sorts,
 * forms, graphs and summary layouts, the selected id in each list, and filter, based-on and theme
 * data. The many Last... properties keep one id per mode (route, schedule, selected row, and for
 * layouts also exported), so a caller can pick the entry for the current mode. Nullable Guids let
 * any selection or remembered id be absent.
 */
using Ixrorio.Contracts.Domain.Themes.Layout;
using Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Graph;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.DataOutput.Results
{
    public class GetDataOutputResult
    {
        public Guid FacilitySpecificOutputId { get; set; }
        public ActiveFso ActiveFso { get; set; }
        public string Name { get; set; }
        public LayoutListItem[] Layouts { get; set; }
        /// <summary>
        /// Selected ids are nullable, so null means nothing is selected in that list.
        /// </summary>
        public Guid? SelectedLayoutId { get; set; }
        public Guid? SelectedFormId { get; set; }
        public Guid? SelectedGraphId { get; set; }
        public SortListItem[] Sorts { get; set; }
        public FormListItem[] Forms { get; set; }
        public GraphLayoutListItem[] Graphs { get; set; }
        public Guid? SelectedSortId { get; set; }
        /// <summary>
        /// This setter is private, so unlike its neighbours only code inside this class can assign
        /// the mode.
        /// </summary>
        public SortDateFirst SortDateFirstMode { get; private set; }
        public FilterData FilterDefinition { get; set; }
        public BasedOnMode BasedOnMode { get; set; }
        public BasedOnSpecification BasedOnSpecification { get; set; }
        /// <summary>
        /// Last sort id per mode: route, schedule and selected row. Each may be null, and each
        /// pairs with the matching date-first mode further down.
        /// </summary>
        public Guid? LastSortByRoute { get; set; }
        public Guid? LastSortBySchedule { get; set; }
        public Guid? LastSortBySelectedRow { get; set; }
        public Guid? LastFormLayoutBySelectedRow { get; set; }
        public SortDateFirst LastSortDateFirstByRoute { get; set; }
        public SortDateFirst LastSortDateFirstBySchedule { get; set; }
        public SortDateFirst LastSortDateFirstBySelectedRow { get; set; }
        public FacilityTypeThemeInfoForQuery[] FacilityTypeThemes { get; set; }
        public Guid? LastLayoutByRoute { get; set; }
        public Guid? LastLayoutBySchedule { get; set; }
        public Guid? LastLayoutBySelectedRow { get; set; }
        /// <summary>
        /// This flag is set on its own, and nothing in this class ties it to FilterDefinition.
        /// </summary>
        public bool IsFilterDefinitionOverride { get; set; }
        public ThemeOutput ThemeOutputs { get; set; }
        /// <summary>
        /// The exported mode exists for layouts, summary layouts and graph layouts, but not for
        /// sorts.
        /// </summary>
        public Guid? LastLayoutByExported { get; set; }
        public Guid? LastSummaryLayoutByRoute { get; set; }
        public Guid? LastSummaryLayoutBySchedule { get; set; }
        public Guid? LastSummaryLayoutBySelectedRow { get; set; }
        public Guid? LastSummaryLayoutByExported { get; set; }
        public Guid? LastGraphLayoutByRoute { get; set; }
        public Guid? LastGraphLayoutBySchedule { get; set; }
        public Guid? LastGraphLayoutBySelectedRow { get; set; }
        public Guid? LastGraphLayoutByExported { get; set; }
        public SummaryLayoutItem[] SummaryLayouts { get; set; }
        public Guid? SelectedSummaryId { get; set; }
    }
}
