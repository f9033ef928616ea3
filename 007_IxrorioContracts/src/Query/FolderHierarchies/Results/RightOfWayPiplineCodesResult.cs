/*
 * Holds pipeline codes for a right of way; the constructor stores the given array reference
 * directly.
 */
namespace Ixrorio.Contracts.Query.FolderHierarchies.Results
{
    public class RightOfWayPiplineCodesResult
    {
        public string[] PipelineCodes { get; set; }

        public RightOfWayPiplineCodesResult(string[] rightOfWayPipelineCodes)
        {
            PipelineCodes = rightOfWayPipelineCodes;
        }
    }
}
