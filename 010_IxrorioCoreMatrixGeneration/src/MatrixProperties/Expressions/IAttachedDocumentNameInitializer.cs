/*
 * Builds a table keyed by a string and a Guid that holds a name string.
 */
using System;
using Meldemex.Core.Collections;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public interface IAttachedDocumentNameInitializer
    {
        TwoDimHashtable<string, Guid, string> InitNames();
    }
}
