/*
 * Context objects for expanding property keys. PropertyKeyLimitingCriteria is a mutable set of
 * criteria, while PropertyKeyExpansionContext fixes its keys, facility codes, template context,
 * medium, mini-grid parent and sort context at construction.
 */
using Meldemex.Core.Container.Scanning;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Metadata
{
    public class PropertyKeyLimitingCriteria
    {
        public PropertyTemplateContext PropertyTemplateContext { get; set; }
        public OutputMedium OutputMedium { get; set; }

        /// <summary>
        /// An enumerable, so it may be evaluated again each time a reader enumerates it.
        /// </summary>
        public IEnumerable<FacilityCode> FacilityCodes { get; set; }
    }

    [ExcludeFromScan]
    public class PropertyKeyExpansionContext : IPropertyKeyExpansionContext
    {
        /// <summary>
        /// Stores each argument as given, with no null checks or copying, so callers that still
        /// hold the arrays can change their contents afterwards.
        /// </summary>
        public PropertyKeyExpansionContext(
            MetaPropertyKey[] propertyKeys,
            FacilityCode[] facilityCodes,
            FacilityCode[] layoutFacilityCodes,
            PropertyTemplateContext propertyTemplateContext,
            OutputMedium medium,
            MetaParentKey miniGridMetaParentKey,
            Specification.OutputSpecification.ISortSpecificationContext sortSpecification)
        {
            PropertyKeys = propertyKeys;
            FacilityCodes = facilityCodes;
            LayoutFacilityCodes = layoutFacilityCodes;
            PropertyTemplateContext = propertyTemplateContext;
            Medium = medium;
            MiniGridMetaParentKey = miniGridMetaParentKey;
            SortSpecificationContext = sortSpecification;
        }

        /// <summary>
        /// Get-only: the array reference cannot be replaced after construction, though its elements
        /// can.
        /// </summary>
        public MetaPropertyKey[] PropertyKeys { get; }

        public FacilityCode[] FacilityCodes { get; }
        public FacilityCode[] LayoutFacilityCodes { get; }

        public PropertyTemplateContext PropertyTemplateContext { get; }

        public OutputMedium Medium { get; }

        public MetaParentKey MiniGridMetaParentKey { get; }

        public Specification.OutputSpecification.ISortSpecificationContext SortSpecificationContext { get;  }
    }
}
