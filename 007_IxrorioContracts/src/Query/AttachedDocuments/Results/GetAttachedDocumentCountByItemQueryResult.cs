/*
 * Result wrapper whose Items array holds the AttachedDocumentCountItem rows that answer the
 * count-by-item query.
 */
using Ixrorio.Contracts.Query.AttachedDocuments.Primatives;

namespace Ixrorio.Contracts.Query.AttachedDocuments.Results
{
    public class GetAttachedDocumentCountByItemQueryResult
    {
        public AttachedDocumentCountItem[] Items { get; set; }
    }
}
