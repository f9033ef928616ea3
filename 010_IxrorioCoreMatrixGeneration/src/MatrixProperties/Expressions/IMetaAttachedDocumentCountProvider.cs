/*
 * Looks up attached file names and counts by parent and id, and can expire its cache.
 */
using System;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public interface IMetaAttachedDocumentCountProvider
    {
        string GetFileNames(string parent, Guid id);

        int GetCount(string parent, Guid id);

        void ExpireCache();
    }
}
