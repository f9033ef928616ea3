/*
 * Holds a single survey count, which the constructor sets and which stays publicly settable.
 */
namespace Ixrorio.Contracts.Query.FolderHierarchies.Results
{
    public class GetSurveysCountQueryResult
    {
        public int Count { get; set; }

        public GetSurveysCountQueryResult(int count)
        {
            this.Count = count;
        }
    }
}
