/*
 * Checks whether an edited numeric value comes too close to its counterpart value. The edited
 * value is either CasingPs or TestPointInspectionStructurePs. CheckCriteria parses the value and
 * copies the caller's parameters into a private parameter object. IsIsolationCriteriaViolated
 * substitutes the edited value for whichever side is being changed and compares the absolute
 * difference against the minimum. A violation becomes a CriteriaViolationResult carrying a
 * localized violation name and the caption of the edited field. Any other key, an inactive
 * counterpart, or a missing counterpart value yields no violation.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Localization;
using Ixrorio.Core.Primitives;
using static Ixrorio.Metadata.Lanretec;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Metadata.Rules
{
    public class CasingIsolationCriteriaValidator : ICasingIsolationCriteriaValidator
    {
        private readonly ILocalizedStrings _localizedStrings;

        #region KnownMetaPropertyKeys

        private static MetaPropertyKey CasingPS
        {
            get
            {
                return TestPointInspection.CasingPs;
            }
        }

        private static MetaPropertyKey StructurePs
        {
            get
            {
                return TestPointInspection.TestPointInspectionStructurePs;
            }
        }

        #endregion

        public CasingIsolationCriteriaValidator(ILocalizedStrings localizedStrings)
        {
            _localizedStrings = localizedStrings;
        }

        #region Check casing isolation criteria

        public CasingCriteriaResult CheckCriteria( object valueToCheck, CasingCriteriaViolatedParameters parameters)
        {
            decimal editedValue;
                   
            // Unparseable input returns a result with no violation. A null valueToCheck is
            // treated as unparseable.
            if (valueToCheck == null || !decimal.TryParse(valueToCheck.ToString(), out editedValue))
            {
                return new CasingCriteriaResult();
            }

            // The check writes the edited value into the copy's CasingPSValue or StructurePSValue.
            // Building a new object keeps the caller's parameters unchanged.
            var casingIsolationCriteriaParameters = new CasingIsolationCriteriaParameters(
            parameters.MetaPropertyKey, editedValue,
                parameters.IsStructurePSActive, parameters.IsCasingPSActive,
                parameters.CasingCriteriaMinimumDifferenceBetweenPSAndCS)
            {
                StructurePSValue = parameters.StructurePSValue,
                CasingPSValue = parameters.CasingPSValue,
                CasingPSFieldCaption = parameters.CasingPSFieldCaption,
                StructurePsFieldCaption = parameters.StructurePsFieldCaption
            };

            var isCasingIsolationCriteriaViolated =  IsIsolationCriteriaViolated(casingIsolationCriteriaParameters);

            if (!isCasingIsolationCriteriaViolated) return new CasingCriteriaResult();

            // Any key other than StructurePs gets the casing caption. This branch is reached only
            // after a violation, and that needs the key to be CasingPs or StructurePs.
            var fieldName = parameters.MetaPropertyKey == StructurePs
             ? parameters.StructurePsFieldCaption : parameters.CasingPSFieldCaption;

            var criteriaViolationResult = CreateResult(
                        _localizedStrings["casing_isolation_criteria"],
                        fieldName);

            // The minimum difference is returned as MaxDiff, boxed as object.
            return new CasingCriteriaResult(criteriaViolationResult, parameters.CasingCriteriaMinimumDifferenceBetweenPSAndCS);
        }

        /// <summary>
        /// Example for a CasingPs edit of -0.85 with StructurePSValue -0.90 and a minimum of 0.1:
        /// |(-0.85) - (-0.90)| = 0.05, and 0.05 &lt; 0.1, so the result is violated. A difference
        /// of exactly 0.1 is not a violation.
        /// </summary>
        private static bool IsIsolationCriteriaViolated(CasingIsolationCriteriaParameters parameters)
        {
            if (parameters.MetaPropertyKey != CasingPS && parameters.MetaPropertyKey != StructurePs)
            {
                return false;
            }

            if (parameters.MetaPropertyKey == CasingPS)
            {
                if (!parameters.IsStructurePSActive)
                {
                    return false;
                }

                if (!parameters.StructurePSValue.HasValue)
                {
                    return false;
                }

                // The freshly edited value replaces the stored casing value, so the comparison
                // uses the new entry against the existing structure value.
                parameters.CasingPSValue = parameters.EditedValue;
            }

            if (parameters.MetaPropertyKey == StructurePs)
            {
                if (!parameters.IsCasingPSActive)
                {
                    return false;
                }

                if (!parameters.CasingPSValue.HasValue)
                {
                    return false;
                }

                // The same substitution for the other side: the edited value becomes the structure
                // value, and the stored casing value is the counterpart.
                parameters.StructurePSValue = parameters.EditedValue;
            }

            // Both sides have values here, because one was just assigned and the other passed its
            // HasValue check. GetValueOrDefault therefore never falls back to zero on this path.
            return Math.Abs(parameters.CasingPSValue.GetValueOrDefault() - parameters.StructurePSValue.GetValueOrDefault())
                   < parameters.CasingCriteriaMinimumDifferenceBetweenPSAndCS;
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

        private class CasingIsolationCriteriaParameters
        {
            public CasingIsolationCriteriaParameters(
                MetaPropertyKey metaPropertyKey,
                decimal editedValue,
                bool isStructurePsActive,
                bool isCasingPsActive,
                decimal casingCriteriaMinimumDifferenceBetweenPSAndCS)
            {
                MetaPropertyKey = metaPropertyKey;
                EditedValue = editedValue;
                IsStructurePSActive = isStructurePsActive;
                IsCasingPSActive = isCasingPsActive;
                CasingCriteriaMinimumDifferenceBetweenPSAndCS = casingCriteriaMinimumDifferenceBetweenPSAndCS;
            }

            public MetaPropertyKey MetaPropertyKey { get; private set; }
            public decimal EditedValue { get; private set; }
            public bool IsStructurePSActive { get; private set; }
            public bool IsCasingPSActive { get; private set; }
            public decimal? StructurePSValue { get; set; }
            public decimal? CasingPSValue { get; set; }
            public string CasingPSFieldCaption { get; set; }
            public string StructurePsFieldCaption { get; set; }
            public decimal CasingCriteriaMinimumDifferenceBetweenPSAndCS { get; private set; }

        }
        #endregion
    }
}
