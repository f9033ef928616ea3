/*
 * Result wrapper that carries the raw bytes of one embedded document.
 */
namespace Ixrorio.Contracts.Query.AttachedDocuments
{
    public class EmbeddedDocumentDataResult
    {
        public byte[] Data { get; set; }
    }
}
