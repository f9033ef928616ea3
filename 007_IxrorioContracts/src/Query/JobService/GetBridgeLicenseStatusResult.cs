/*
 * Result that carries one JobServiceLicenseStatus value.
 */
using Ixrorio.Contracts.Domain.JobService;

namespace Ixrorio.Contracts.Query.JobService
{
    public class GetBridgeLicenseStatusResult
    {
        public JobServiceLicenseStatus LicenseStatus { get; set; }
    }
}
