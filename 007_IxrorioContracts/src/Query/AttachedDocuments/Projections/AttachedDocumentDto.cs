/*
 * Projection of an attached document that combines an IdPair key, a LinkedDocumentDto, a
 * description, an AttachedDocumentIdentifier, a file name and a document type. Every property is
 * virtual, so a subclass can override any of them.
 */
using Meldemex.Core.Primitives;
using Ixrorio.Contracts.Metadata.AttachedDocument;

namespace Ixrorio.Contracts.Query.AttachedDocuments.Projections
{
    public class AttachedDocumentDto
    {
        public virtual IdPair Id { get; set; }

        public virtual LinkedDocumentDto LinkedDocument { get; set; }

        public virtual string Description { get; set; }

        public virtual AttachedDocumentIdentifier DocumentIdentifier { get; set; }   

        public virtual string FileName { get; set; }
        
        public virtual AttachedDocumentType DocumentType { get; set; }        

        /// <summary>
        /// Display text is the Description alone; when Description is null, ToString returns null.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }
}
