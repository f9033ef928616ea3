/*
 * Result listing per-component location identifier formats; the attribute suppresses the
 * keyword-naming analysis rule.
 */
namespace Ixrorio.Contracts.Query.Mileposts.Results
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords")]
    public class FacilityTypeLocationIdentifierFormatResult
    {
        public PipelineLocationIdentifierFormatData[] Formats { get; set; }
    }
}
