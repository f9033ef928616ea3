/*
 * Projection that carries a linked document's URI as a plain string, which is not parsed or
 * checked here.
 */
namespace Ixrorio.Contracts.Query.AttachedDocuments.Projections
{
    public class LinkedDocumentDto
    {
        public string DocumentUri { get; set; }
    }
}
