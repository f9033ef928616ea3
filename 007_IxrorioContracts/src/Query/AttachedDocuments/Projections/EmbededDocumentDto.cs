/*
 * Projection that carries the raw bytes of one embedded document.
 */
namespace Ixrorio.Contracts.Query.AttachedDocuments.Projections
{
    public class EmbededDocumentDto
    {
        public byte[] Document { get; set; }
    }
}
