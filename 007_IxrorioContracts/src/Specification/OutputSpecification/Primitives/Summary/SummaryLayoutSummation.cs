using System;
using Ixrorio.Contracts.Domain.Themes;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary
{
    /// <summary>
    /// One figure of a summary layout: the operation, the properties it works on, the summations
    /// it compares, its filters and its drilldown.
    /// </summary>
    public class SummaryLayoutSummation
    {
        public Guid Id { get; set; }
        public string Caption { get; set; }
        public SummationOperation Operation { get; set; }
        public MetaPropertyKeyToken BasicOperationPropertyKey { get; set; }
        public Guid? ComparisonSummationId1 { get; set; }
        public Guid? ComparisonSummationId2 { get; set; }
        public MetaPropertyKeyToken SumWithinTotalFacilitiesPropertyKey { get; set; }
        public bool UseOnlyTheLatestDetailRecordForEachFacility { get; set; }
        public LatestDetailMode LatestDetailMode { get; set; }
        public FilterData Filters { get; set; }
        public MetaPropertyKeyToken FilterRequiredOnPropertyKey { get; set; }
        public MetaPropertyKeyToken[] AdditionalDrilldownFields { get; set; }
        public SortThemeContent DrilldownSort { get; set; }
        public bool UseSpecificDecimalPlaces { get; set; }
        public int SpecificDecimalPlaces { get; set; }
    }
}
