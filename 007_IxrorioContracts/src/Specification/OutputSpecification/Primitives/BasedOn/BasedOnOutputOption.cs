/*
 * Based-on options for output: the selected mode, which sources are available, a start and end
 * range, the schedule and route definitions to choose from, and the current route, schedule or
 * exported-list selection.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Core.Filters;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn
{
    public class BasedOnOutputOption
    {
        public BasedOnMode SelectedBasedOnMode {get;set;}

        /// <summary>
        /// Availability flags for the four sources: selected row, route, schedule and exported
        /// list.
        /// </summary>
        public bool IsSelectedRowAvailable {get;set;}

        public bool IsRouteAvailable { get; set; }

        public bool IsScheduleAvailable { get; set; }

        public bool IsExportedListAvailable { get; set; }

        /// <summary>
        /// These start and end fields have the same names and types as those in EditOptionsCommand,
        /// so values can be copied across field by field.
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

        public ScheduleDefinitionData[] ScheduleDefinitions { get; set; }

        public RouteDefinition[] RouteDefinitions { get; set; }
        /// <summary>
        /// Selected route ids are Guids, while RouteDefinition ids are IdPair values.
        /// </summary>
        public IEnumerable<Guid> SelectedRouteIds { get; set; }

        public Guid? SelectedScheduleId { get; set; }
        public bool XyFromSelectedRightOfWaysOnly { get; set; }

        public string ExportedListPath { get; set; }
    }
}
