/*
 * Request with no fields; its type alone asks for the job service license.
 */
namespace Ixrorio.Contracts.Query.JobService
{
    public class GetJobServiceLicenseCommand
    {
    }
}
