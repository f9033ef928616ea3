/*
 * Works out the full set of meta property keys a grid needs and gets their cell-scoped expressions
 * resolved. The specification overload gathers the specification's keys, its sort keys and any
 * extra keys, and resolves expressions for them. It then expands them through the selection
 * expander, in a rendered data context built from the specification, and resolves only the keys
 * the expansion added. The context overload expands the given keys directly and resolves all of
 * the results. Only attributes whose evaluation scope is Cell are passed to the late resolver.
 */
using Ixrorio.Contracts.Metadata;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaProperties.SelectionExpansion;
using Ixrorio.Metadata.MetaPropertyAttributes;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties
{
    public class PropertyKeyExpanderProvider : IPropertyKeyExpanderProvider
    {
        private readonly IExpressionLateResolver _expressionLateResolver;

        private readonly IMetaFacilityProvider _metaFacilityProvider;
        private readonly IMetaPropertyProviderModel _mppm;
        private readonly IPropertyKeySelectionExpander _propertyKeySelectionExpander;
        private readonly IMetadataAttributesProvider _metadataAttributesProvider;

        public PropertyKeyExpanderProvider(
            IExpressionLateResolver expressionLateResolver,
            IMetaFacilityProvider metaFacilityProvider,
            IMetaPropertyProviderModel mppm,
            IPropertyKeySelectionExpander propertyKeySelectionExpander,
            IMetadataAttributesProvider metadataAttributesProvider
        )
        {
            _expressionLateResolver = expressionLateResolver;
            _metaFacilityProvider = metaFacilityProvider;
            _mppm = mppm;
            _propertyKeySelectionExpander = propertyKeySelectionExpander;
            _metadataAttributesProvider = metadataAttributesProvider;
        }

        public IEnumerable<MetaPropertyKey> GetExpandedProps(IPropertyKeyExpansionContext specification,
            IEnumerable<MetaPropertyKey> additionalPropertys = null)
        {
            var fromSpec = GetPropertyKeysWithSortItems(specification, additionalPropertys);

            var attributes = _metadataAttributesProvider.GetAttributes().ToArray()
                .Where(a => a.EvaluationScope == EvaluationScopeType.Cell)
                .Select(a => a.Name)
                .ToArray();

            _expressionLateResolver.Resolve(fromSpec, attributes);
            var renderedDataContext = GetRenderedDataContext(specification);
            var expandedKeys = _propertyKeySelectionExpander.GetExpandedKeys(renderedDataContext, fromSpec, specification.MiniGridMetaParentKey)
                .ToArray();
            // Except drops keys that were already resolved. For example, if the spec keys are A
            // and B and the expansion gives A, B and C, then A and B are resolved first and only C
            // is resolved here.
            var p = expandedKeys.Except(fromSpec).ToArray();
            _expressionLateResolver.Resolve(p, attributes);
            // The caller gets the expander's full result, not only the newly added keys.
            return expandedKeys;
        }

        public IEnumerable<MetaPropertyKey> GetExpandedProps(IRenderedDataContext selectionContext, IEnumerable<MetaPropertyKey> additionalPropertys, MetaParentKey minigridMetaParentKey = null)
        {
            var attributes = _metadataAttributesProvider.GetAttributes().ToArray()
               .Where(a => a.EvaluationScope == EvaluationScopeType.Cell)
               .Select(a => a.Name)
               .ToArray();
            // Here the given keys go to the expander without adding sort keys or deduplicating
            // first, and every expanded key is resolved once.
            var expandedKeys = _propertyKeySelectionExpander.GetExpandedKeys(selectionContext, additionalPropertys, minigridMetaParentKey).ToArray();
            _expressionLateResolver.Resolve(expandedKeys, attributes);
            return expandedKeys;
        }


        static MetaPropertyKey[] GetPropertyKeysWithSortItems(IPropertyKeyExpansionContext specification,
            IEnumerable<MetaPropertyKey> additionalPropertys)
        {
            var sorts = specification.SortSpecificationContext;
            IEnumerable<MetaPropertyKey> sortPropertyKeys;
            // Sort keys are only collected when Content is non-null, and a null Groups counts as
            // empty. Within each group, the additional fields' keys come before the group's own
            // key. Union then merges in the Content keys and removes duplicates.
            if (sorts?.Content != null)
            {
                sortPropertyKeys = (sorts.Groups ?? new Contracts.Specification.OutputSpecification.Primitives.SortGroup[0])
                    .SelectMany(g =>
                        g.AdditionalFields
                            .Select(x => x.MetaPropertyKey)
                            .Append(g.MetaPropertyKey)
                    )
                    .Union(
                        sorts.Content
                            .Select(x => x.MetaPropertyKey)
                    )
                    .ToArray();
            }
            else
            {
                sortPropertyKeys = Enumerable.Empty<MetaPropertyKey>();
            }

            // Specification keys come first, then sort keys, then extra keys, and Distinct keeps
            // the first occurrence of each key.
            var fromSpec = specification.PropertyKeys
                .Append(sortPropertyKeys)
                .Append(additionalPropertys ?? Enumerable.Empty<MetaPropertyKey>())
                .Distinct()
                .ToArray();
            return fromSpec;
        }
        private RenderedDataContext GetRenderedDataContext(IPropertyKeyExpansionContext specification)
        {
            // Union merges the specification and layout facility codes without duplicates.
            var facilityCodes = specification.FacilityCodes
                .Union(specification.LayoutFacilityCodes)
                .ToArray();

            if (specification.MiniGridMetaParentKey != null)
            {
                var minigridFacilityCode = _metaFacilityProvider.GetFacilityCodeFromParent(
                    specification.MiniGridMetaParentKey,
                    _mppm
                );

                // When the minigrid parent maps to a facility code, that single code replaces the
                // whole merged list; when it maps to null, the merged codes are kept.
                if (minigridFacilityCode != null)
                {
                    facilityCodes = minigridFacilityCode.WrapInEnumerable().ToArray();
                }
            }

            return new RenderedDataContext(
                specification.PropertyTemplateContext,
                specification.Medium,
                facilityCodes
            );
        }

    }
}
