using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion {
  /// <summary>
  /// Expands sort keys related to requested key to be able to sort data by user
  /// </summary>
  public class AddressEvenOddSelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy {
    /// <summary>
    /// Only the even/odd address key expands, into its sort key. Every other key yields nothing.
    /// </summary>
    public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited) {
      if (key != Wkmk.Facility.AddressEvenOdd)
        return Enumerable.Empty<MetaPropertyKey>();

      IEnumerable<MetaPropertyKey> sortEvenOdd = new[] { Wkmk.Facility.Address_Sort_EvenOdd };
      return sortEvenOdd;
    }
  }
}
