/*
 * For a requested Surveyed inspection key, adds the keys of every property flagged as affecting
 * the surveyed status whose parent's facility type is among the context's facility codes. Keys
 * other than Surveyed yield nothing. So do keys pulled in by expansion rather than requested, and
 * the Bucket and PostBucket template contexts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion {
  /// <summary>
  /// Expands keys of properties that affect is survey status
  /// If job do not need this value on the server it is not executed at all
  /// </summary>
  public class AffectsSurveySelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy {
    private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;

    public AffectsSurveySelectionExpanderStrategy(IMetaPropertyProviderModel metaPropertyProviderModel) {
      _metaPropertyProviderModel = metaPropertyProviderModel;
    }

    public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited) {
      if (key != Wkmk.FacilityInspection.Surveyed)
        return Enumerable.Empty<MetaPropertyKey>();

      // Only a key the caller asked for directly triggers the expansion, so a Surveyed key added
      // by another strategy does not.
      if (!isRequestedKey)
        return Enumerable.Empty<MetaPropertyKey>();

      if (UsesSurveyValueOnly(renderedDataContext))
        return Enumerable.Empty<MetaPropertyKey>();

      // Facility code tokens form a set, so the filter below can test each parent's FacilityType
      // by lookup.
      var facTypeSet = renderedDataContext.FacilityCodes
        .Select(x => x.Token)
        .ToSet();

      // The Where and Select filters run lazily, when the caller enumerates the result.
      var expanded = _metaPropertyProviderModel
        .GetAllProperties()
        .Where(x => x.AffectsSurveyedStatus)
        .Where(x => facTypeSet.Contains(_metaPropertyProviderModel.GetParent(x.MetaPropertyKey.ParentKey).FacilityType))
        .Select(x => x.MetaPropertyKey);
      return expanded;
    }

    private static bool UsesSurveyValueOnly(IRenderedDataContext renderedDataContext) {
      var type = renderedDataContext.PropertyTemplateContext;
      switch (type) {
        // Ixrorio.GDS does not necessarily need all this data
        case PropertyTemplateContext.Bucket:
        case PropertyTemplateContext.PostBucket:
          return true;
        default:
          return false;
      }
    }
  }
}
