/*
 * Result that carries the job service license as an unparsed string.
 */
namespace Ixrorio.Contracts.Query.JobService
{
    public class GetJobServiceLicenseResult
    {
        public string License { get; set; }
    }
}
