/*
 * Builds a table keyed by a string and a Guid that holds an int count.
 */
using System;
using Meldemex.Core.Collections;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public interface IAttachedDocumentCountInitializer
    {
        TwoDimHashtable<string, Guid, int> InitCount();
    }
}
