/*
 * Holds a hierarchy's folder names, stored from the single constructor argument without copying
 * the array.
 */
namespace Ixrorio.Contracts.Query.FolderHierarchies.Results
{
    public class HierarchyFolderNamesResult
    {
        public string[] FolderNames { get; set; }

        
        public HierarchyFolderNamesResult(string[] rightOfWayPipelineCodes)
        {
            FolderNames = rightOfWayPipelineCodes;
        }
    }

}
