/*
 * Carries the edited property key, the target IRF value and the field caption used in the
 * violation message.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public class IrfProtectionCriteriaViolatedParameters
    {
        public MetaPropertyKey MetaPropertyKey;
        public decimal? TargetIRFValue;          
        public string StructureIrfFieldCaption;      
    }
}
