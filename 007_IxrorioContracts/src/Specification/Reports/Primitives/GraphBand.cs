/*
 * Describes one graph band: a left and a right BandAxis, a relative height, a description and the
 * selected fields, plus flags for labels and field splitting.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.Reports.Primitives
{
    public class GraphBand
    {
        public Guid Id { get; set; }
        public BandAxis LeftAxis { get; set; }
        public BandAxis RightAxis { get; set; }
        public bool ShowXAxisLabels { get; set; }
        public bool SplitFieldsIntoSeparateBands { get; set; }
        public decimal RelativeHeight { get; set; }
        public string Description { get; set; }
        public MetaPropertyKeyToken[] SelectedFields { get; set; }
    }
}
