/*
 * Separates attached documents that are embedded from those given as links.
 */
namespace Ixrorio.Contracts.Metadata.AttachedDocument
{
    public enum AttachedDocumentType
    {
        Embedded,
        Link
    }
}
