/*
 * Command carrying the full set of edited output options: based-on mode and date range, active
 * selections, the route, schedule or exported-list source, filters, facility theme and codes, sort
 * grouping and graph selections.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Contracts.Specification.Reports.Primitives;
using Ixrorio.Core.Filters;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Domain.Themes.Layout;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Commands
{
    public class EditOptionsCommand
    {
        public BasedOnMode SelectedBasedOnMode { get; set; }
        /// <summary>
        /// Start of the range: an entry mode plus nullable fields for a fixed date, a point in
        /// time, or an offset with its unit. The End group mirrors it.
        /// </summary>
        public DateEntryMode StartDateEntryMode { get; set; }
        public DateTime? StartDate { get; set; }
        public PointInTime? StartPointInTime { get; set; }
        public int? StartOffSet { get; set; }
        public OffSetUnit? StartOffSetUnit { get; set; }

        public DateEntryMode EndDateEntryMode { get; set; }
        public DateTime? EndDate { get; set; }
        public PointInTime? EndPointInTime { get; set; }
        public int? EndOffSet { get; set; }
        public OffSetUnit? EndOffSetUnit { get; set; }

        public ActiveFso CurrentActiveFso { get; set; }
        public ActiveFso[] ActiveFsos { get; set; }

        public Guid UserId { get; set; }
        public IEnumerable<Guid> SelectedRouteIds { get; set; }
        public Guid? SelectedScheduleId { get; set; }
        public bool XyFromSelectedRightOfWaysOnly { get; set; }
        public string ExportedListPath { get; set; }
        public EditOptionSelection Selection { get; set; }

        public OutputOptionSpecification OutputOptionSpecification { get; set; }

        public FilterData Filter { get; set; }

        public Guid? LastSelectedFacilityThemeId { get; set; }
        /// <summary>
        /// Flag sent with LastSelectedFacilityThemeId, which is nullable, so the command can name
        /// no theme.
        /// </summary>
        public bool IsAdHocFacilityTheme { get; set; }

        /// <summary>
        /// Facility codes are raw strings here, unlike the FacilityCode arrays in other commands.
        /// </summary>
        public string[] SelectedFacilityCodes { get; set; }

        public SortGroupPrintOptionCriterian PageBreak { get; set; }

        public SortGroupPrintOptionCriterian LineGroup { get; set; }

        public ThemeOutput LastThemeOutput { get; set; }
        public FilterData GraphFilter { get; set; }

        /// <summary>
        /// Maps a Guid key to the property key tokens selected for it.
        /// </summary>
        public Dictionary<Guid, MetaPropertyKeyToken[]> GraphBandSelections { get; set; }
        public IEnumerable<Guid> GraphSurveySelections { get; set; }
        public LayoutListItem[] Layouts { get; set; }        
    }
}
