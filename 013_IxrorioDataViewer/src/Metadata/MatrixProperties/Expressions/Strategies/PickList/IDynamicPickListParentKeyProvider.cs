/*
 * Supplies pairs of MetaPropertyKeys that link dynamic pick lists to their parent keys.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Metadata.MatrixProperties.Expressions.Strategies.PickList
{
    public interface IDynamicPickListParentKeyProvider
    {
        System.Collections.Generic.KeyValuePair<MetaPropertyKey, MetaPropertyKey>[] GetParentKeys();
    }
}
