namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    /// <summary>
    /// A region of a report list, sent as the payload of GetReportRegionListItemQuery.
    /// </summary>
    public class ReportRegionListItem
    {
    }
}
