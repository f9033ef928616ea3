/*
 * Contract that maps a column caption back to its MetaPropertyKey.
 */
using System.Collections.Concurrent;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Metadata
{
    public interface IReversePropertyLookup
    {
        MetaPropertyKey GetMetaPropertyKey(string caption);
    }
}
