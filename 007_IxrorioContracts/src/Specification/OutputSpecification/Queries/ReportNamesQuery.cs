/*
 * Carries no data; the type alone identifies a request for report names.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Queries
{
    public class ReportNamesQuery
    {
        
    }
}
