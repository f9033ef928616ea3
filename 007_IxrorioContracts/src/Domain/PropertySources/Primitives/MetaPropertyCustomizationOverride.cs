/*
 * Pairs a MetaPropertyKey with its attribute overrides.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    public class MetaPropertyCustomizationOverride
    {
        public MetaPropertyKey MetaPropertyKey { get; private set; }

        /// <summary>
        /// Stored as given, not copied; a lazy sequence is evaluated on each enumeration.
        /// </summary>
        public IEnumerable<MetaPropertyCustomizationAttributeOverride> Overrides { get; private set; }

        public MetaPropertyCustomizationOverride(MetaPropertyKey metaPropertyKey, IEnumerable<MetaPropertyCustomizationAttributeOverride> overrides)
        {
            MetaPropertyKey = metaPropertyKey;
            Overrides = overrides;
        }
    }
}
