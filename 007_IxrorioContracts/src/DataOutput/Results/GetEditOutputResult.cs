/*
 * Result of an edit output request. It returns the output's layouts, sorts, prompts, summary and
 * graph layouts and forms, each with a selected id, plus the filter, graph filter, output options,
 * print grouping and theme data. The Last... properties repeat one id per mode (route, schedule,
 * selected row, exported) for layouts, prompts, summary, graph and form layouts, and sorts also
 * keep their date-first mode per route, schedule and selected row. Most ids are nullable so a
 * missing choice reads as null.
 */
using Ixrorio.Contracts.Domain.Themes.Layout;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Graph;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Contracts.Specification.Reports.Primitives;
using Ixrorio.Core.Primitives;
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.DataOutput.Results
{
    public class GetEditOutputResult
    {
        public Guid FacilitySpecificOutputId { get; set; }
        public ActiveFso ActiveFso { get; set; }
        public string Name { get; set; }
        public LayoutListItem[] Layouts { get; set; }
        /// <summary>
        /// Unlike the nullable selections further down, the selected layout and sort ids are plain
        /// Guids, so an unset value reads as Guid.Empty rather than null.
        /// </summary>
        public Guid SelectedLayoutId { get; set; }
        public SortListItem[] Sorts { get; set; }
        public Guid SelectedSortId { get; set; }
        public SortDateFirst SortDateFirstMode { get; set; }
        public OutputOptionSpecification OutputOptionSpecification { get; set; }
        /// <summary>
        /// This is the filter for the output itself; the graph has its own GraphFilter further
        /// down.
        /// </summary>
        public FilterData Filter { get; set; }
        public BasedOnMode BasedOnMode { get; set; }
        /// <summary>
        /// Last sort ids per mode, each paired with the date-first mode below; any of them may be
        /// null.
        /// </summary>
        public Guid? LastSortByRoute { get; set; }
        public Guid? LastSortBySchedule { get; set; }
        public Guid? LastSortBySelectedRow { get; set; }
        public SortDateFirst LastSortDateFirstByRoute { get; set; }
        public SortDateFirst LastSortDateFirstBySchedule { get; set; }
        public SortDateFirst LastSortDateFirstBySelectedRow { get; set; }
        public Guid? LastLayoutByRoute { get; set; }
        public Guid? LastLayoutBySchedule { get; set; }
        public Guid? LastLayoutBySelectedRow { get; set; }
        public Guid? LastLayoutByExported { get; set; }
        public ThemeOutput ThemeOutputs { get; set; }
        // Note: This property used for Based On columns
        public BasedOnOutputOption BasedOnOutputOption { get; set; }
        // Note: This property used columns prompts
        public PromptItem[] Prompts { get; set; }
        /// <summary>
        /// Null means no prompt is selected; the four Last... prompt ids that follow keep one id
        /// per mode, including exported.
        /// </summary>
        public Guid? SelectedPromptId { get; set; }
        public Guid? LastPromptByRoute { get; set; }
        public Guid? LastPromptBySchedule { get; set; }
        public Guid? LastPromptBySelectedRow { get; set; }
        public Guid? LastPromptByExported { get; set; }
        public Guid? LastSelectedFacilityThemeId { get; set; }
        public bool IsAdHocFacilityTheme { get; set; }
        /// <summary>
        /// Facility codes are plain strings here, while the edit query sends FacilityCode values.
        /// </summary>
        public string[] SelectedFacilityCodes { get; set; }
        /// <summary>
        /// Page breaks and line grouping use the same criterion type but are set separately.
        /// </summary>
        public SortGroupPrintOptionCriterian PageBreak { get; set; }
        public SortGroupPrintOptionCriterian LineGroup { get; set; }
        public SummaryLayoutItem[] SummaryLayouts { get; set; }
        public Guid? SelectedSummaryLayoutId { get; set; }
        public GraphLayoutListItem[] GraphLayouts { get; set; }
        public Guid? SelectedGraphLayoutId { get; set; }
        public FilterData GraphFilter { get; set; }
        /// <summary>
        /// Keyed by Guid; each entry holds the meta property key tokens selected for that key.
        /// </summary>
        public Dictionary<Guid, MetaPropertyKeyToken[]> GraphBandSelections { get; set; }
        public Guid? LastSummaryLayoutByRoute { get; set; }
        public Guid? LastSummaryLayoutBySchedule { get; set; }
        public Guid? LastSummaryLayoutBySelectedRow { get; set; }
        public Guid? LastSummaryLayoutByExported { get; set; }
        public Guid? LastGraphLayoutByRoute { get; set; }
        public Guid? LastGraphLayoutBySchedule { get; set; }
        public Guid? LastGraphLayoutBySelectedRow { get; set; }
        public Guid? LastGraphLayoutByExported { get; set; }
        /// <summary>
        /// Carried beside ThemeOutputs, so the previous theme output travels with the current one.
        /// </summary>
        public ThemeOutput LastThemeOutput { get; set; }
        public Guid? LastFormLayoutBySelectedRow { get; set; }
        public Guid? LastFormLayoutBySchedule { get; set; }
        public Guid? LastFormLayoutByRoute { get; set; }
        public Guid? LastFormLayoutByExported { get; set; }
        /// <summary>
        /// Forms are full DynaFormLayout objects, and SelectedFormId is null when none is chosen.
        /// </summary>
        public DynaFormLayout[] Forms { get; set; }
        public Guid? SelectedFormId { get; set; }
        public DataEntryViewState ViewState { get; set; }
    }
}
