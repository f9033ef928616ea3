/*
 * Carries one flag, UnfilteredResults, which stays false unless the constructor is given true.
 */
namespace Ixrorio.Contracts.Query.FolderHierarchies.Queries
{
    public class GetFolderHierarchyQuery
    {
        public bool UnfilteredResults { get; set; }

        public GetFolderHierarchyQuery(bool unfilteredResults = false)
        {
            this.UnfilteredResults = unfilteredResults;
        }
    }
}
