/*
 * Wraps an array of preview job data from the bridging contracts.
 */
namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class PreviewJobDataResult
    {
        public Contracts.Bridging.PreviewJobData[] JobData { get; set; }
    }
}
