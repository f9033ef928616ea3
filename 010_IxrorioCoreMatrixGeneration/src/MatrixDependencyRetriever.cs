/*
 * Records which matrix properties each grid-row property depends on. A definition is processed
 * only when its trait matches a grid-row expression attribute. For each such attribute it gathers
 * the recursive metadata dependencies, optionally narrowed to the given facility codes. Derived
 * properties also add their invalidation sources transitively. Every dependency found is then
 * added to the shared list against the property that depends on it.
 */
using Meldemex.Core.Collections;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.DerivedFields;
using Ixrorio.Metadata.MetaProperties.Types;
using Ixrorio.Metadata.MetaPropertyAttributes;
using Ixrorio.Metadata.PropertySources;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.MatrixGeneration.MatrixProperties;

namespace Ixrorio.Core.MatrixGeneration
{
	public class MatrixDependencyRetriever : IMatrixDependencyRetriever
	{
		private readonly IMetaPropertyProvider _metaPropertyProvider;
		private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;
		private readonly IMetadataAttributesProvider _metadataAttributesProvider;
		private readonly IPropertyKeyToFacilityCodesRestricter _propertyKeyToFacilityCodesRestricter;
		private readonly IDerivedFieldMetaInfoProvider _derivedFieldMetaInfoProvider;

		public MatrixDependencyRetriever(
			IMetaPropertyProvider metaPropertyProvider,
			IMetaPropertyProviderModel metaPropertyProviderModel,
			IMetadataAttributesProvider metadataAttributesProvider,
			IPropertyKeyToFacilityCodesRestricter propertyKeyToFacilityCodesRestricter,
			IDerivedFieldMetaInfoProvider derivedFieldMetaInfoProvider)
		{
			_metaPropertyProvider = metaPropertyProvider;
			_metaPropertyProviderModel = metaPropertyProviderModel;
			_metadataAttributesProvider = metadataAttributesProvider;
			_propertyKeyToFacilityCodesRestricter = propertyKeyToFacilityCodesRestricter;
			_derivedFieldMetaInfoProvider = derivedFieldMetaInfoProvider;
		}

		public void RetrieveDependencies(
			IEnumerable<MatrixPropertyDefinition> definitions,
			FacilityCode[] facilityCodes,
			HashtableList<MatrixProperty, MatrixProperty> list,
			bool restrictWithinFacilityCodes)
		{
			// Materialized once so the filtering below does not enumerate the caller's sequence
			// again.
			var definitionsArray = definitions.ToArray();

			// Only attributes that hold an expression evaluated per grid row count. Their names
			// are translated to trait types to decide which definitions are processed.
			var attributeNames = _metadataAttributesProvider
				.GetAttributes()
				.Where(att => att.ValueIsExpression == true && att.EvaluationScope == EvaluationScopeType.GridRow)
				.Select(x => x.Name)
				.ToArray();

			// A definition qualifies when at least one such attribute translates to its property's
			// trait. Definitions with other traits add nothing to the list.
			foreach (var definition in definitionsArray.Where(x => attributeNames.Any(a => TraitType.TranslateAttributeFromDslToTraitType(a) == x.MatrixProperty.Trait)).ToArray())
			{
				var property = definition.MatrixProperty;

				// Several attribute names can translate to the same trait, so each one is queried
				// in turn.
				var attributes = attributeNames.Where(a => TraitType.TranslateAttributeFromDslToTraitType(a) == property.Trait).ToArray();

				// Because this is a set, a dependency reached through several attributes, or
				// through both the metadata and derived paths, is added to the list once per
				// property.
				var dependsOn = new HashSet<MatrixProperty>();

				foreach (var attributeName in attributes)
				{
					var dependencies = _metaPropertyProvider
						.GetBootstrapMetadataDependenciesRecursive(property.ToMetaPropertyKey(), attributeName)
						.ToArray();

					var keys = dependencies.Select(x => x.ToMetaPropertyKey().ToMatrixProperty()).ToArray();

					if (keys.Any())
					{
						// Stays null unless restricting, and the coalesce below then falls back to
						// every key. Any dependency whose key the restricter drops is left out.
						MatrixProperty[] keysToUse = null;

						if (restrictWithinFacilityCodes)
						{
							keysToUse =
								_propertyKeyToFacilityCodesRestricter
									.Restrict(keys, facilityCodes)
									.ToArray();
						}

						keysToUse = keysToUse ?? keys;

						// Each added MatrixProperty is rebuilt from the dependency's parent and
						// property plus its own attribute translated to a trait.
						foreach (var d in dependencies.Where(d => keysToUse.Any(w => w == d.ToMetaPropertyKey().ToMatrixProperty())))
						{
							dependsOn.Add(new MatrixProperty(d.Parent, d.Property, TraitType.TranslateAttributeFromDslToTraitType(d.Attribute)));
						}
					}
				}

				//Special Case, Derived
				if (IsDerived(property))
				{
					GetDerivedFieldDependency(dependsOn, property, restrictWithinFacilityCodes, facilityCodes);
				}

				// Each pair is stored with the dependency as the key and the dependent property as
				// the value.
				foreach (var key in dependsOn)
				{
					list.Add(key, property);
				}
			}
		}

		private void GetDerivedFieldDependency(ISet<MatrixProperty> dependsOn, MatrixProperty property, bool restrictWithinFacilityCodes, FacilityCode[] facilityCodes)
		{
			// SingleOrDefault throws if more than one meta info matches the key. No match ends
			// this branch of the recursion.
			var derivedFieldMetaInfo = _derivedFieldMetaInfoProvider.GetDerivedFieldMetaInfo().SingleOrDefault(x => x.MetaPropertyKey == property.ToMetaPropertyKey());

			if(derivedFieldMetaInfo == null)
			{
				return;
			}

			foreach (var dep in derivedFieldMetaInfo.GetInvalidationDependencies())
			{
				var source = dep.DependsOn.ToMatrixProperty();

				// Without restriction sources holds the source itself; when restricting, only sources
				// the restricter keeps for the facility codes are added; the recursion still runs either way.
				var sources = new[] { source };
				if(restrictWithinFacilityCodes)
				{
					sources = _propertyKeyToFacilityCodesRestricter.Restrict(source.WrapInEnumerable(), facilityCodes).ToArray();
				}

				foreach (var d in sources)
				{
					dependsOn.Add(d);
				}

				// Example: if A is derived from B and B from C, A's set gains B and then, through
				// this call on B, C.
				GetDerivedFieldDependency(dependsOn, source, restrictWithinFacilityCodes, facilityCodes);
			}
		}

		private bool IsDerived(MatrixProperty property)
		{
			return _metaPropertyProviderModel.GetProperty(property.ToMetaPropertyKey()).IsDerived();
		}
	}
}
