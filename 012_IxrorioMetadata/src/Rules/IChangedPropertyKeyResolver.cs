/*
 * Maps a changed meta property key to a resolved meta property key.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public interface IChangedPropertyKeyResolver
    {
        MetaPropertyKey Resolve(MetaPropertyKey changedPropertKey);
    }
}
