/*
 * Configures one axis of a graph band: its caption and plotted fields, a reference line and its
 * value, and a range mode with minimum and maximum. It also holds display flags such as inversion
 * and room for remarks.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.Reports.Primitives
{
    public class BandAxis
    {
        public bool Enabled { get; set; }
        public string Caption { get; set; }
        public MetaPropertyKeyToken[] Fields { get; set; }
        public bool AlwaysShowSurveyDataInLegend { get; set; }
        public bool ShowReferenceLine { get; set; }
        public decimal ShowReferenceLineAt { get; set; }
        public bool HideItemsWithNoData { get; set; }
        public AxisRange AxisRange { get; set; }
        public decimal RangeMinimum { get; set; }
        public decimal RangeMaximum { get; set; }
        public bool AddRoomForRemarks { get; set; }
        public bool InvertAxis { get; set; }
    }
}
