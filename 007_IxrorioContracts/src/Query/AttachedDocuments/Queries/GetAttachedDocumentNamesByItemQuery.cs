/*
 * Query marker with no fields; its type alone identifies the names-by-item request.
 */
namespace Ixrorio.Contracts.Query.AttachedDocuments.Queries
{
    public class GetAttachedDocumentNamesByItemQuery
    {
    }
}
