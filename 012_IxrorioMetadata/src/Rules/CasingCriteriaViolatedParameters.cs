/*
 * Supplies the edited property key, the two current values, their active flags and captions, and
 * the minimum allowed difference to the casing validator.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public class CasingCriteriaViolatedParameters
    {
        public MetaPropertyKey MetaPropertyKey;
        public bool IsStructurePSActive;
        public bool IsCasingPSActive;
        public decimal? StructurePSValue;            
        public decimal? CasingPSValue;               
        public string CasingPSFieldCaption;          
        public string StructurePsFieldCaption;       
        public decimal CasingCriteriaMinimumDifferenceBetweenPSAndCS;  
    }
}
