/*
 * Records which matrix properties each expression property depends on. Of the given definitions,
 * only those whose trait is the translated form of one of three expression attributes are handled,
 * and a property that is derived and has no output expression is skipped. For each remaining
 * property, direct dependencies for its matching attributes come from the meta property provider,
 * are optionally filtered to the facility codes by the restricter, and become matrix properties
 * carrying the attribute's trait. Each is added to the caller's HashtableList with the dependency
 * as key and the dependent property as value, so the list is filled in place and nothing is
 * returned.
 */
using System.Collections.Generic;
using System.Linq;

using Meldemex.Core.Collections;

using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.PropertySources;

namespace Ixrorio.Core.MatrixGeneration
{
    public class ReadOnlyMatrixDependencyRetriever : IReadOnlyMatrixDependencyRetriever
    {
        private readonly IMetaPropertyProvider _metaPropertyProvider;
        private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;
        private readonly IPropertyKeyToFacilityCodesRestricter _propertyKeyToFacilityCodesRestricter;

        public ReadOnlyMatrixDependencyRetriever(IMetaPropertyProvider metaPropertyProvider,
            IMetaPropertyProviderModel metaPropertyProviderModel,
            IPropertyKeyToFacilityCodesRestricter propertyKeyToFacilityCodesRestricter)
        {
            _metaPropertyProvider = metaPropertyProvider;
            _metaPropertyProviderModel = metaPropertyProviderModel;
            _propertyKeyToFacilityCodesRestricter = propertyKeyToFacilityCodesRestricter;
        }

        public void RetrieveDependencies(IEnumerable<MatrixPropertyDefinition> definitions,
            FacilityCode[] facilityCodes,
            HashtableList<MatrixProperty, MatrixProperty> list,
            bool restrictWithinFacilityCodes)
        {
            var definitionsArray = definitions.ToArray();

            // Names are always compared after translation to trait type, never in their raw form.
            string[] attributeNames = { nameof(IPropertyModel.OutputExpression),
                "InheritedOutputExpression",
                "PriorityInheritedOutputExpression" 
            };

            // A definition whose trait matches none of the three translated names is ignored.
            foreach (var matrixPropertyDefinition in definitionsArray
                       .Where(x => attributeNames.Any(a => a.TranslateAttributeFromDslToTraitType() == x.MatrixProperty.Trait))
                       .ToArray())
            {
                var property = matrixPropertyDefinition.MatrixProperty;

                // A non-derived property is processed even without an output expression; only the
                // derived-and-empty combination is skipped.
                if (IsDerived(property) && HasNoOutputExpression(property))
                {
                    continue;
                }

                // Usually one attribute, but if two names translate to the same trait both are
                // queried.
                var attributes = attributeNames
                    .Where(a => a.TranslateAttributeFromDslToTraitType() == property.Trait)
                    .ToArray();

                // Per-property set, so a dependency found through more than one attribute is added
                // to the list once.
                var derivation = new HashSet<MatrixProperty>();

                foreach (string attribute in attributes)
                {
                    var metaPropertyKeys = _metaPropertyProvider.GetDirectDependencies(property.ToMetaPropertyKey(), attribute).ToArray();
                    var matrixProperties = metaPropertyKeys.Select(x => x.ToMatrixProperty()).ToArray();
                    // With restriction off every direct dependency is kept; with it on, only those
                    // the restricter returns for these facility codes.
                    var keysToUse = restrictWithinFacilityCodes ? _propertyKeyToFacilityCodesRestricter.Restrict(matrixProperties, facilityCodes).ToArray() : matrixProperties;

                    // Iterates the original meta keys rather than keysToUse so ParentKey and
                    // PropertyName stay available, keeping a key when its converted matrix
                    // property equals a kept one.
                    foreach (var dependentProperty in metaPropertyKeys.Where(d => keysToUse.Any(w => w == d.ToMatrixProperty())))
                    {
                        // The new entry takes the trait of the expression attribute, not the
                        // dependency's own, so a dependency found through OutputExpression carries
                        // OutputExpression's translated trait.
                        derivation.Add(new MatrixProperty(dependentProperty.ParentKey.ParentName, dependentProperty.PropertyName, attribute.TranslateAttributeFromDslToTraitType()));
                    }
                }

                foreach (var d in derivation)
                {
                    // Key is the dependency, value is the property whose expression uses it.
                    list.Add(d, property);
                }
            }
        }

        /// <summary>
        /// Looks the property up in the model again on each call, as IsDerived does.
        /// </summary>
        private bool HasNoOutputExpression(MatrixProperty property) =>
            !_metaPropertyProviderModel.GetProperty(property.ToMetaPropertyKey()).HasOutputExpression;

        private bool IsDerived(MatrixProperty property)
        {
            return _metaPropertyProviderModel.GetProperty(property.ToMetaPropertyKey()).IsDerived();
        }
    }
}
