/*
 * Holds the inputs for the structure protection rule, read-only from outside: the edited
 * property's key, its parsed value and an optional target. Without a target the rule is never
 * violated.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public class StructurePsProtectionCriteriaParameters
    {
        public StructurePsProtectionCriteriaParameters(MetaPropertyKey metaPropertyKey, decimal structurePsValue, decimal? targetStructureValue)
        {
            MetaPropertyKey = metaPropertyKey;
            StructurePSValue = structurePsValue;
            TargetStructureValue = targetStructureValue;
        }

        public MetaPropertyKey MetaPropertyKey { get; private set; }
        public decimal StructurePSValue { get; private set; }
        public decimal? TargetStructureValue { get; private set; }
    }
}
