/*
 * Row of a per-item attachment count: a parent label, the item's Guid and its number of documents.
 */
using System;

namespace Ixrorio.Contracts.Query.AttachedDocuments.Primatives
{
    public class AttachedDocumentCountItem
    {
        public string Parent { get; set; }
        public Guid Id { get; set; }
        public int Count { get; set; }
    }
}
