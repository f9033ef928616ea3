/*
 * Splits report groups into three arrays: application-level, facility-level and ROW report items.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class GetReportListItemsQueryResult
    {
        public ReportGroupItem[] ApplicationReportItems { get; set; }
        public ReportGroupItem[] FacilityReportItems { get; set; }
        public ReportGroupItem[] ROWReportItems { get; set; }
    }
}
