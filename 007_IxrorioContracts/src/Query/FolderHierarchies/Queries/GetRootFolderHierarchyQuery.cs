/*
 * An empty query type with no members or parameters.
 */
namespace Ixrorio.Contracts.Query.FolderHierarchies.Queries
{
    public class GetRootFolderHierarchyQuery
    {
    }
}
