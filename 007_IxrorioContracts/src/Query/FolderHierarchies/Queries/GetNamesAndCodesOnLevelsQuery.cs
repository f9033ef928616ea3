/*
 * An empty query type that carries no parameters.
 */
namespace Ixrorio.Contracts.Query.FolderHierarchies.Queries
{
    public class GetNamesAndCodesOnLevelsQuery
    {
    }
}
