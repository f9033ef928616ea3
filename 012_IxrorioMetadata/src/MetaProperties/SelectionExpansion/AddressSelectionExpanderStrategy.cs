using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion {
  /// <summary>
  /// Expands sort keys related to requested key to be able to sort data by user
  /// </summary>
  public class AddressSelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy {
    /// <summary>
    /// Only the facility address key expands, into its sort key.
    /// </summary>
    public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited) {
      if (key != Wkmk.Facility.Address)
        return Enumerable.Empty<MetaPropertyKey>();

      IEnumerable<MetaPropertyKey> sort = new[] { Wkmk.Facility.Address_Sort };
      return sort;
    }
  }
}
