/*
 * Checks an edited numeric value against two criteria and gathers every violation found.
 * CheckCriteria wraps the list in a result. The structure protection rule is evaluated here, while
 * the casing isolation rule is delegated to the injected validator with the relevant fields copied
 * across. A structure violation, when present, is listed before a casing violation.
 */
using System.Collections.Generic;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public class ProtectionAndCasingCriteriaValidator
    {
        private readonly ILocalizedStrings _localizedStrings;
        private readonly ICasingIsolationCriteriaValidator _casingIsolationCriteriaValidator;

        public ProtectionAndCasingCriteriaValidator(ILocalizedStrings localizedStrings, ICasingIsolationCriteriaValidator casingIsolationCriteriaValidator)
        {
            _localizedStrings = localizedStrings;
            _casingIsolationCriteriaValidator = casingIsolationCriteriaValidator;
        }

        public ProtectionAndCasingCriteriaResult CheckCriteria(object valueToCheck, ProtectionAndCasingCriteriaViolatedParameters parameters)
        {
            return new ProtectionAndCasingCriteriaResult(AnyCriteriaViolated(valueToCheck, parameters));
        }

        /// <summary>
        /// This is the only key the structure protection rule applies to; edits of any other
        /// property never trigger it.
        /// </summary>
        private static MetaPropertyKey StructurePs
        {
            get { return Wkmk.TestPointInspection.TestPointInspectionStructurePs; }
        } 

        private IEnumerable<CriteriaViolationResult> AnyCriteriaViolated(object valueToCheck, ProtectionAndCasingCriteriaViolatedParameters parameters)
        {
            var violations = new List<CriteriaViolationResult>();
            decimal valueAsDecimal;
            // Non-numeric input is not flagged here. A null valueToCheck is treated as non-numeric.
            if (valueToCheck == null || !decimal.TryParse(valueToCheck.ToString(), out valueAsDecimal))
            {
                return violations;
            }


            // Carries the parsed edited value, not parameters.StructurePSValue, so the structure
            // rule judges the number just typed.
            var structureParameters = new StructurePsProtectionCriteriaParameters
                                          (
                                              parameters.MetaPropertyKey, 
                                              valueAsDecimal, 
                                              parameters.TargetStructurePS);

            // The casing validator receives the original valueToCheck and the stored structure and
            // casing readings, along with the activity flags, captions and minimum difference.
            var casingCriteriaViolatedParameters = new CasingCriteriaViolatedParameters
                                                       {
                                                           MetaPropertyKey = parameters.MetaPropertyKey,
                                                           IsStructurePSActive = parameters.IsStructurePSActive,
                                                           IsCasingPSActive = parameters.IsCasingPSActive,
                                                           CasingCriteriaMinimumDifferenceBetweenPSAndCS = parameters.CasingCriteriaMinimumDifferenceBetweenPSAndCS,
                                                           StructurePSValue = parameters.StructurePSValue,
                                                           CasingPSValue = parameters.CasingPSValue,
                                                           CasingPSFieldCaption = parameters.CasingPSFieldCaption,
                                                           StructurePsFieldCaption = parameters.StructurePsFieldCaption
                                                       };


            if (IsStructurePSProtectionCriteriaViolated(structureParameters))
            {
                // The message name comes from the localized key ps_protection_criteria, and the
                // field is the structure PS caption.
                var result = CreateResult(_localizedStrings["ps_protection_criteria"], parameters.StructurePsFieldCaption);
                violations.Add(result);
            }
            // Runs regardless of the structure outcome, so both violations can be reported
            // together.
            var casingResult = _casingIsolationCriteriaValidator.CheckCriteria(valueToCheck, casingCriteriaViolatedParameters);
            if (casingResult.CriteriaViolated)
            {
                violations.Add(casingResult.CriteriaViolation);
            }
            return violations;
        }

        /// <summary>
        /// Builds one violation entry naming the rule and the field it concerns.
        /// </summary>
        private static CriteriaViolationResult CreateResult(string violationName, string fieldName)
        {
            return new CriteriaViolationResult
                {
                    ViolationName = violationName,
                    FieldName = fieldName
                };
        }

        /// <summary>
        /// Violated only for the StructurePs key, with a target set and a value strictly above it.
        /// Example: with target 1.00, a value of 1.10 violates, 1.00 does not, and a missing target
        /// never violates.
        /// </summary>
        private static bool IsStructurePSProtectionCriteriaViolated(StructurePsProtectionCriteriaParameters parameters)
        {
            if (parameters.MetaPropertyKey != StructurePs)
            {
                return false;
            }

            if (!parameters.TargetStructureValue.HasValue)
            {
                return false;
            }

            return (parameters.StructurePSValue > parameters.TargetStructureValue.GetValueOrDefault());
        }   
    }
}
