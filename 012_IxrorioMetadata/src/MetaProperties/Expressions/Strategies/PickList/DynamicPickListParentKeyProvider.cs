/*
 * Builds an array of child-to-parent pairs, one for each dynamic pick list property the metadata
 * model reports. Each pair holds that property's key and the key of its configured parent.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.Types;

namespace Ixrorio.Metadata.MetaProperties.Expressions.Strategies.PickList {
  [ExcludeFromScan]
  public class DynamicPickListParentKeyProvider : IDynamicPickListParentKeyProvider {
    private readonly IMetaPropertyProviderModel _mppm;

    public DynamicPickListParentKeyProvider(IMetaPropertyProviderModel mppm) {
      _mppm = mppm;
    }

    public KeyValuePair<MetaPropertyKey, MetaPropertyKey>[] GetParentKeys() {
      // IsDynamicPickList is nullable, and null counts as not dynamic. Properties without a
      // PickListDefinition are filtered out before DynamicPickListParent is read and converted
      // with ToMetaPropertyKey.
      return _mppm.GetAllProperties().Where(p => p.IsPicklist())
        .Where(p => p.PickListDefinition != null && (p.PickListDefinition.IsDynamicPickList ?? false))
        .Select(p => new KeyValuePair<MetaPropertyKey, MetaPropertyKey>(p.MetaPropertyKey, p.PickListDefinition.DynamicPickListParent.ToMetaPropertyKey()))
        .ToArray();
    }
  }
}
