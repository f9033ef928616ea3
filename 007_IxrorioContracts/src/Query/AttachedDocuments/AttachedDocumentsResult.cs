/*
 * Result wrapper that exposes AttachedDocumentDto projections as IEnumerable, so callers should
 * not assume it is a list or that enumerating it twice is cheap.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Query.AttachedDocuments.Projections;

namespace Ixrorio.Contracts.Query.AttachedDocuments
{
    public class AttachedDocumentsResult
    {
        public IEnumerable<AttachedDocumentDto> AttachedDocuments { get; set; }
    }
}
