/*
 * Query input that names one attached document by Guid, whose embedded bytes are wanted.
 */
using System;

namespace Ixrorio.Contracts.Query.AttachedDocuments
{
    public class GetEmbeddedDocumentData
    {
        public Guid AttachedDocumentId { get; set; }
    }
}
