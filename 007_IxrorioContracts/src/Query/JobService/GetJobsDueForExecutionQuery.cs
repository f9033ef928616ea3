/*
 * Query marker with no fields; its type alone asks for jobs due for execution.
 */
namespace Ixrorio.Contracts.Query.JobService
{
    public class GetJobsDueForExecutionQuery
    {
    }
}
