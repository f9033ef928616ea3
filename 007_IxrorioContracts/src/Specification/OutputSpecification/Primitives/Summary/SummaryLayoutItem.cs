using System;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary
{
    /// <summary>
    /// A summary layout theme as offered in a list, with its summations.
    /// </summary>
    public class SummaryLayoutItem
    {
        public Guid Id { get; set; }
        public Guid FacilitySpecificOutputId { get; set; }
        public Guid? UserProfileId { get; set; }
        public string Name { get; set; }
        public ThemeOutput ThemeType { get; set; }
        public ThemeAccessLevel ThemeAccessLevel { get; set; }
        public bool IsInstalled { get; set; }
        public bool IsOverride { get; set; }
        public BasedOnMode BasedOnMode { get; set; }
        public SummaryLayoutSummation[] Summations { get; set; }
        public PaperSettings PaperSettings { get; set; }
        public SummaryLayoutRowField[] RowFields { get; set; }
        public SummaryLayoutColumnField ColumnField { get; set; }
        public SummaryPrintOptions PrintOptions { get; set; }
    }
}
