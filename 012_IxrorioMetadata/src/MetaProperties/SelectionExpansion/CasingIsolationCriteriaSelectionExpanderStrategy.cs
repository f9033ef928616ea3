using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion {
  /// <summary>
  /// Expands sort keys related to activate
  /// </summary>
  public class CasingIsolationCriteriaSelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy {
    /// <summary>
    /// For a requested structure or casing PS key, loads both activate flags, both PS values
    /// and the structure PS target.
    /// </summary>
    public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited) {
      if (key != Wkmk.TestPointInspection.TestPointInspectionStructurePs &&
        key != Wkmk.TestPointInspection.CasingPs)
        return Enumerable.Empty<MetaPropertyKey>();
      if (!isRequestedKey)
        return Enumerable.Empty<MetaPropertyKey>();

      return new[] {
        Wkmk.TestPointInformation.ActivateStructurePs,
        Wkmk.TestPointInformation.ActivateCasingPs,
        Wkmk.TestPointInspection.TargetStructurePS,
        Wkmk.TestPointInspection.TestPointInspectionStructurePs,
        Wkmk.TestPointInspection.CasingPs
      };
    }
  }
}
