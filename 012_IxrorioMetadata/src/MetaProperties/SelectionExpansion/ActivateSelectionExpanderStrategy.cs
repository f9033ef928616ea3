using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Resolvers;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion {
  /// <summary>
  /// Expands activate keys related to requested key to be able to render data by user.
  /// Activate is a boolean property, that indicates whether informtion action is possible
  /// according for target metadata (e. g. C1IsHistoricalMigratedInfo) and job inspection execution status.
  /// </summary>
  public class ActivateSelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy {
    private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;
    private readonly IInspectionOwnerToInformationOwnerConverter _inspectionOwnerToInformationOwnerConverter;

    public ActivateSelectionExpanderStrategy(
      IMetaPropertyProviderModel metaPropertyProviderModel, IInspectionOwnerToInformationOwnerConverter inspectionOwnerToInformationOwnerConverter
    ) {
      _metaPropertyProviderModel = metaPropertyProviderModel;
      _inspectionOwnerToInformationOwnerConverter = inspectionOwnerToInformationOwnerConverter;
    }

    /// <summary>
    /// Adds the property's activate field. The field is read on the information owner converted
    /// from the key's inspection parent, not on the key's own parent.
    /// </summary>
    public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited) {
      var p = _metaPropertyProviderModel.GetProperty(key);
      var activateField = p.ActivateField;
      // A property without an activate field needs no extra key.
      if (activateField == null)
        return Enumerable.Empty<MetaPropertyKey>();

      var expanded = new[] { new MetaPropertyKey(_inspectionOwnerToInformationOwnerConverter.Convert(key.ParentKey), activateField) };
      return expanded;
    }
  }
}
