/*
 * Wraps an array of hierarchy nodes that is returned as one result.
 */
namespace Ixrorio.Contracts.Query.FolderHierarchies.Results
{
    public class FolderHierarchyNodeResults
    {
        public FolderHierarchyNodeResult[] Nodes { get; set; }
    }
}
