/*
 * Wraps one ReportRegionListItem as the input for a report region lookup.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Queries
{
    public class GetReportRegionListItemQuery
    {
        public ReportRegionListItem Info { get; set; }
    }
}
