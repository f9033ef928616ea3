/*
 * Query marker with no fields; its type alone identifies the count-by-item request.
 */
namespace Ixrorio.Contracts.Query.AttachedDocuments.Queries
{
    public class GetAttachedDocumentCountByItemQuery
    {
    }
}
