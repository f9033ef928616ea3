/*
 * Lists every pick-list column whose definition is dynamic, paired with the key of the parent
 * property whose value filters its items. Columns with no definition or a static one are skipped,
 * and the array is built anew on each call.
 */
namespace Ixrorio.DataViewer.Metadata.MatrixProperties.Expressions.Strategies.PickList
{
    using System.Collections.Generic;
    using System.Linq;
    using Ixrorio.Core;
    using Ixrorio.Core.Primitives;

    public class DynamicPickListParentKeyProvider : IDynamicPickListParentKeyProvider
    {
        private readonly IColumnDescriptorProviderModel _cdpm;

        public DynamicPickListParentKeyProvider(IColumnDescriptorProviderModel cdpm)
        {
            _cdpm = cdpm;
        }

        public KeyValuePair<MetaPropertyKey, MetaPropertyKey>[] GetParentKeys()
        {
            return _cdpm
                .GetColumnDescriptors()
                .Where(p => p.IsPickList())
                .Where(p => p.PickListDefinition != null && p.PickListDefinition.IsDynamicPickList)
                .Select(p => new KeyValuePair<MetaPropertyKey, MetaPropertyKey>(p.MetaPropertyKey, p.PickListDefinition.DynamicPickListParent))
                .ToArray();
        }
    }
}
