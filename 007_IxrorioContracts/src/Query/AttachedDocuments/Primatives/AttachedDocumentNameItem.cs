/*
 * Row that describes one attached document by file name, parent label, AttachedDocumentType and
 * the Guid of the item it is attached to. GetAttachedDocumentNamesByItemQueryResult uses it as the
 * element type of its Items array.
 */
using System;
using Ixrorio.Contracts.Metadata.AttachedDocument;

namespace Ixrorio.Contracts.Query.AttachedDocuments.Primatives
{
    public class AttachedDocumentNameItem
    {
        public string FileName { get; set; }
        public string Parent { get; set; }
        public AttachedDocumentType AttachedDocumentType { get; set; }
        public Guid AttachedToId { get; set; }
    }
}
