/*
 * Carries the five summary layout values that SummaryThemeOverride serializes as one object and
 * reads back in AddContent; it holds data only, with no checks or defaults.
 */
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    public class SummaryThemeSerializedContent
    {
        public SummaryLayoutColumnField ColumnField { get; set; }
        public PaperSettings PaperSettings { get; set; }
        public SummaryPrintOptions PrintOptions { get; set; }
        public SummaryLayoutRowField[] RowFields { get; set; }
        public SummaryLayoutSummation[] Summations { get; set; }
    }
}
