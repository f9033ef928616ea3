/*
 * Query input that names, by Guid, the item whose attached documents are wanted.
 */
using System;

namespace Ixrorio.Contracts.Query.AttachedDocuments
{
    public class GetAttachedDocuments
    {
        public Guid AttachedToId { get; set; }
    }
}
