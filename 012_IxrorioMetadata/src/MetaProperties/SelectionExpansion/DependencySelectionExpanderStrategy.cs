/*
 * Collects the direct dependencies of a property under every metadata attribute, turns them into
 * property keys and keeps only those present in the limited set. A derived property with neither
 * an output nor a display value expression returns no keys. The result is a set, so a dependency
 * reported under several attributes appears once.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaPropertyAttributes;
using Ixrorio.Metadata.Resolvers;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion {
  /// <summary>
  /// Expands all configured dependencies by all configured attributes and their direct dependencies for a specific key.
  /// </summary>
  public class DependencySelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy {
    private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;
    private readonly IFlattenMetaPropertiesProvider _flattenMetaPropertiesProvider;
    private readonly IMetadataAttributesProvider _metadataAttributesProvider;

    public DependencySelectionExpanderStrategy(
      IMetaPropertyProviderModel metaPropertyProviderModel, IFlattenMetaPropertiesProvider flattenMetaPropertiesProvider, IMetadataAttributesProvider metadataAttributesProvider
    ) {
      _metaPropertyProviderModel = metaPropertyProviderModel;
      _flattenMetaPropertiesProvider = flattenMetaPropertiesProvider;
      _metadataAttributesProvider = metadataAttributesProvider;
    }
    
    public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited) {
      var p = _metaPropertyProviderModel.GetProperty(key);
      // Derived properties without output or display value expressions return no keys.
      var isDependencyValueIrrelevant = p.IsDerived() && !p.HasOutputExpression && !p.HasDisplayValueExpression;
      if (isDependencyValueIrrelevant)
        return Enumerable.Empty<MetaPropertyKey>();

      // Dependencies come back as parent name and property name pairs. Each is rebuilt into a
      // MetaPropertyKey so it can be compared with the keys in limited.
      var allExpandedDirectDependencies = _metadataAttributesProvider.GetAttributes()
        .SelectMany(x => _flattenMetaPropertiesProvider.GetDirectDependencies(key.ParentKey.ParentName, key.PropertyName, x.Name))
        .Select(d => new MetaPropertyKey(new MetaParentKey(d.Parent), d.Property))
        .ToSet();

      // IntersectWith modifies the new set in place and leaves limited untouched. An empty limited
      // set empties the result.
      allExpandedDirectDependencies.IntersectWith(limited);

      return allExpandedDirectDependencies;
    }
  }
}
