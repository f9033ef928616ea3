/*
 * Result wrapper whose Items array holds the AttachedDocumentNameItem rows that answer the
 * names-by-item query.
 */
using Ixrorio.Contracts.Query.AttachedDocuments.Primatives;

namespace Ixrorio.Contracts.Query.AttachedDocuments.Results
{
    public class GetAttachedDocumentNamesByItemQueryResult
    {
        public AttachedDocumentNameItem[] Items { get; set; }
    }
}
