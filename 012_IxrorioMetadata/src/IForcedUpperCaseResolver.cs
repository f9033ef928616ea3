/*
 * Contract answering, per MetaPropertyKey, whether upper case is forced.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public interface IForcedUpperCaseResolver
    {
        bool ForceUpperCase(MetaPropertyKey metaPropertyKey);
    }
}
