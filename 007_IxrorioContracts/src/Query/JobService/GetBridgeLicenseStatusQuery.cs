/*
 * Query marker with no fields; its type alone identifies the license status request.
 */
namespace Ixrorio.Contracts.Query.JobService
{
    public class GetBridgeLicenseStatusQuery
    {
    }
}
