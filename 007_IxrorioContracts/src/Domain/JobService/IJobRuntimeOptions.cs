namespace Ixrorio.Contracts.Domain.JobService
{
    /// <summary>
    /// The options a job runs with: the basic ones and the Bullhorn date range.
    /// </summary>
    public interface IJobRuntimeOptions : IBasicJobRuntimeOptions, IBullhornJobRuntimeOptions
    {
    }
}
