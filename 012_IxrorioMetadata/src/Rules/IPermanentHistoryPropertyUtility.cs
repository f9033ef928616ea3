/*
 * Answers whether a given meta property key is a permanent history property.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public interface IPermanentHistoryPropertyUtility
    {
        bool IsPermanentHistoryProperty(MetaPropertyKey property);
    }
}
