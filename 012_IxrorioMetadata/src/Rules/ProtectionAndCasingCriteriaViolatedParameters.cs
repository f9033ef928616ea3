/*
 * Bundles the inputs both criteria need: the edited property's key, the structure and casing
 * activity flags, the structure target, the current structure and casing readings, their captions,
 * and the casing minimum difference.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public class ProtectionAndCasingCriteriaViolatedParameters
    {
        public MetaPropertyKey MetaPropertyKey;
        public bool IsStructurePSActive;
        public bool IsCasingPSActive;
        public decimal? TargetStructurePS;
        public decimal? StructurePSValue;
        public decimal? CasingPSValue;
        public string CasingPSFieldCaption;
        public string StructurePsFieldCaption;
        public decimal CasingCriteriaMinimumDifferenceBetweenPSAndCS;
    }
}
