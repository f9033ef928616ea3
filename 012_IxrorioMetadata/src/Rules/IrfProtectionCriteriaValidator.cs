/*
 * Checks an edited TestPointInspectionStructureIRF value against a target value. CheckCriteria
 * wraps the violation list built by AnyCriteriaViolated in a result. That list is empty, or holds
 * one entry with the localized violation name and the structure IRF caption. No violation is
 * reported for any other property key or a missing target.
 */
using System.Collections.Generic;
using Meldemex.Core.Localization;
using Ixrorio.Core.Primitives;
using static Ixrorio.Metadata.Lanretec;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Metadata.Rules
{
    public class IrfProtectionCriteriaValidator
    {
        private readonly ILocalizedStrings _localizedStrings;

        #region KnownMetaPropertyKeys

        private static MetaPropertyKey StructureIrf
        {
            get
            {
                return TestPointInspection.TestPointInspectionStructureIRF;
            }
        }

        #endregion

        public IrfProtectionCriteriaValidator(ILocalizedStrings localizedStrings)
        {
            _localizedStrings = localizedStrings;
        }

        #region Check IRF protection criteria

        public IrfProtectionCriteriaResult CheckCriteria(object valueToCheck, IrfProtectionCriteriaViolatedParameters parameters)
        {
            return new IrfProtectionCriteriaResult(AnyCriteriaViolated(valueToCheck, parameters));
        }

        /// <summary>
        /// Always returns a list, never null. The list is empty unless the parsed value breaks the
        /// rule.
        /// </summary>
        private IEnumerable<CriteriaViolationResult> AnyCriteriaViolated(object valueToCheck, IrfProtectionCriteriaViolatedParameters parameters)
        {
            var criteriaViolationResult = new List<CriteriaViolationResult>();
            decimal editedValue;

            // Input that cannot be parsed as a decimal is not reported as a violation. The result
            // is then empty. A null valueToCheck is treated the same way.
            if (valueToCheck == null || !decimal.TryParse(valueToCheck.ToString(), out editedValue))
            {
                return criteriaViolationResult;
            }

            // The parsed edited value is used as the structure IRF value. Only the target comes
            // from the caller's parameters.
            var irfProtectionCriteriaParameters = new IrfProtectionCriteriaParameters(parameters.MetaPropertyKey, editedValue, parameters.TargetIRFValue);

            var isIRFProtectionCriteriaViolated =
                IsIRFProtectionCriteriaViolated(irfProtectionCriteriaParameters);

            if (!isIRFProtectionCriteriaViolated)
            {
                return criteriaViolationResult;
            }

            var criteriaViolationResultToAdd = CreateResult(
                    _localizedStrings["irf_protection_criteria"],
                    parameters.StructureIrfFieldCaption);

            criteriaViolationResult.Add(criteriaViolationResultToAdd);

            return criteriaViolationResult;
        }

        /// <summary>
        /// Example: with a target of 1.5, an edited value of 2.0 gives 2.0 &gt; 1.5, which is a
        /// violation. An edited value of exactly 1.5 passes, because the comparison is strict.
        /// </summary>
        private static bool IsIRFProtectionCriteriaViolated(IrfProtectionCriteriaParameters parameters)
        {
            if (parameters.MetaPropertyKey != StructureIrf)
            {
                return false;
            }

            if (!parameters.TargetIRFValue.HasValue)
            {
                return false;
            }

            // TargetIRFValue was checked for a value above, so GetValueOrDefault returns the real
            // target here.
            return parameters.StructureIRFValue > parameters.TargetIRFValue.GetValueOrDefault();
        }

        #endregion

        #region Criteria violation factory

        private static CriteriaViolationResult CreateResult(string violationName, string fieldName)
        {
            return new CriteriaViolationResult
            {
                ViolationName = violationName,
                FieldName = fieldName
            };
        }

        #endregion

        #region Inner types

        private class IrfProtectionCriteriaParameters
        {
            public IrfProtectionCriteriaParameters(
                MetaPropertyKey metaPropertyKey,
                decimal structureIrfValue,
                decimal? targetIrfValue)
            {
                MetaPropertyKey = metaPropertyKey;
                StructureIRFValue = structureIrfValue;
                TargetIRFValue = targetIrfValue;
            }

            public MetaPropertyKey MetaPropertyKey { get; private set; }
            public decimal StructureIRFValue { get; private set; }
            public decimal? TargetIRFValue { get; private set; }

        }
        #endregion
    }
}
