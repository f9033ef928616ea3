/*
 * Carries the report groups returned for a report region.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class ReportRegionResult
    {
        public ReportGroupItem[] Groups { get; set; }
    }
}
