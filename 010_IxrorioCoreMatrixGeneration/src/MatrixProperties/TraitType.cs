/*
 * Keeps the catalogue of property trait types as empty nested marker classes, each implementing
 * one of two marker interfaces. On first use, reflection collects these classes into a
 * name-to-type dictionary that Enumerate and Parse read. TranslateAttributeFromDslToTraitType
 * first maps DSL attribute names such as "OutputExpression" to a trait class name and otherwise
 * falls back to Parse. An attribute that is neither a DSL name nor a trait class name therefore
 * throws IxrorioException.
 */
namespace Ixrorio.Core.MatrixGeneration.MatrixProperties
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixrorio.Core.Primitives;

    public static class TraitType
    {
        #region Properties

        /// <summary>
        /// Built on first access by reflecting over the public nested types of TraitType, keyed by
        /// simple class name. Lazy's default mode builds it once even under concurrent first calls.
        /// Adding a public nested class here is enough to make it visible to Enumerate and Parse.
        /// </summary>
        private static readonly Lazy<IDictionary<string, Type>> TraitTypes =
            new Lazy<IDictionary<string, Type>>(() => typeof(TraitType).GetNestedTypes().ToDictionary(x => x.Name, x => x));

        /// <summary>
        /// DSL attribute names used as keys of DslTraitMap. The late-resolving strategies compare
        /// against the same literal strings, so changing one side alone breaks the match.
        /// </summary>
        private static readonly string EnabledConditionMember = "EnabledCondition";
        private static readonly string OutputExpressionMember = "OutputExpression";
        private static readonly string InheritedOutputExpressionMember = "InheritedOutputExpression";
        private static readonly string PriorityInheritedOutputExpressionMember = "PriorityInheritedOutputExpression";
        private static readonly string EntryRequiredExpressionMember = "EntryRequiredExpression";
        private static readonly string ReadOnlyExpressionMember = "ReadOnlyExpression";
        private static readonly string DefaultValueExpressionMember = "DefaultValueExpression";
        private static readonly string DisplayValueExpressionMember = "DisplayValueExpression";
        private static readonly string ResolvedValueExpressionMember = "ResolvedValueExpression";
        private static readonly string CaptionExpressionMember = "CaptionExpression";

        /// <summary>
        /// Static fields initialise in textual order, so this map must stay below the name
        /// constants; moved above them, its keys would be null and type initialisation would fail.
        /// The nameof targets stay tied to the nested classes, so renaming a class updates the map.
        /// Three attributes (OutputExpression and both inherited variants) land on Value, so the
        /// map cannot be reversed uniquely. Keys compare case-sensitively.
        /// </summary>
        private static readonly IDictionary<string, string> DslTraitMap = new Dictionary<string, string>
        {
            {
                EnabledConditionMember, nameof(ConditionallyEnabled)
            },
            {
                OutputExpressionMember, nameof(Value)
            },
            {
                InheritedOutputExpressionMember, nameof(Value)
            },
            {
                PriorityInheritedOutputExpressionMember, nameof(Value)
            },
            {
                EntryRequiredExpressionMember, nameof(IsRequired)
            },
            {
                ReadOnlyExpressionMember, nameof(IsReadOnly)
            },
            {
                DefaultValueExpressionMember, nameof(DefaultValue)
            },
            {
                DisplayValueExpressionMember, nameof(DisplayValue)
            },
            {
                ResolvedValueExpressionMember, nameof(ResolvedValue)
            },
            {
                CaptionExpressionMember, nameof(Caption)
            }
        };
        #endregion

        /// <summary>
        /// Returns the cached dictionary's values view, so every call sees the same set. The order
        /// follows dictionary enumeration, not declaration order, and callers should not rely on
        /// it.
        /// </summary>
        public static IEnumerable<Type> Enumerate()
        {
            return TraitTypes.Value.Values;
        }

        /// <summary>
        /// Looks a trait type up by its exact, case-sensitive class name, for example "IsRequired"
        /// gives the IsRequired type. An unknown name throws IxrorioException instead of returning
        /// null.
        /// </summary>
        public static Type Parse(string traitTypeName)
        {
            Type type;
            // TryGetValue throws ArgumentNullException for a null name, so Parse(null) fails with
            // that exception rather than with IxrorioException.
            if (!TraitTypes.Value.TryGetValue(traitTypeName, out type))
            {
                throw new IxrorioException("Could not parse '{0}' as TraitType.", traitTypeName);
            }

            // Values come only from reflected types, so this check only guards the promise of a
            // non-null result.
            if (type == null)
            {
                throw new IxrorioException("Could not parse '{0}' as TraitType.", traitTypeName);
            }

            return type;
        }

        /// <summary>
        /// For example, "EnabledCondition" gives "ConditionallyEnabled" from the map. "IsRequired"
        /// is not in the map, so it is parsed and its own Name "IsRequired" comes back. "Foo"
        /// throws IxrorioException from Parse, and a null name throws from the dictionary lookup.
        /// </summary>
        public static string TranslateAttributeFromDslToTraitType(this string attName)
        {
            string name;
            return DslTraitMap.TryGetValue(attName, out name) ? name : Parse(attName).Name;
        }

        #region Matrix Properties confirmed via hardcoded columns (Static Evaluation)

        /// <summary>
        /// These markers carry no members and serve only as type keys, for example as the type
        /// argument of ToMatrixPropertyTraitType in BoolValueTraitTypeReader.
        /// </summary>
        public class AlwaysInDataEntry : IStaticEvaluationPropertyTraitType
        {
        }

        public class AutomaticallyAddAsFilter : IStaticEvaluationPropertyTraitType
        {
        }

        public class FilterOperator : IStaticEvaluationPropertyTraitType
        {
        }

        public class AlwaysInDataRetrieval : IStaticEvaluationPropertyTraitType
        {
        }

        public class AlwaysInFieldComputerRetrieval : IStaticEvaluationPropertyTraitType
        {
        }

        /// <summary>
        /// Target of the DSL "CaptionExpression" attribute in DslTraitMap.
        /// </summary>
        public class Caption : IStaticEvaluationPropertyTraitType
        {
        }

        public class CaptionForeground : IStaticEvaluationPropertyTraitType
        {
        }

        /// <summary>
        /// Target of the DSL "DefaultValueExpression" attribute.
        /// </summary>
        public class DefaultValue : IStaticEvaluationPropertyTraitType
        {
        }

        public class HasInheritedValue : IStaticEvaluationPropertyTraitType
        {
        }

        public class HasPriorityInheritedValue : IStaticEvaluationPropertyTraitType
        {
        }

        public class IsDerived : IStaticEvaluationPropertyTraitType
        {
        }

        public class IsTimeFrame : IStaticEvaluationPropertyTraitType
        {
        }

        public class IsPickList : IStaticEvaluationPropertyTraitType
        {
        }

        public class PickListDefinition : IStaticEvaluationPropertyTraitType
        {
        }

        public class PickListAllowMultiSelect : IStaticEvaluationPropertyTraitType
        {
        }

        public class PickListIsDinamicallyBuilt : IStaticEvaluationPropertyTraitType
        {
        }

        public class ValueNotApplicable : IStaticEvaluationPropertyTraitType
        {
        }

        /// <summary>
        /// Target of the DSL "EntryRequiredExpression" attribute.
        /// </summary>
        public class IsRequired : IStaticEvaluationPropertyTraitType
        {
        }

        public class IsRequiredOverride : IStaticEvaluationPropertyTraitType
        {
        }

        /// <summary>
        /// Target of the DSL "ReadOnlyExpression" attribute.
        /// </summary>
        public class IsReadOnly : IStaticEvaluationPropertyTraitType
        {
        }

        public class HasDisplayValue : IStaticEvaluationPropertyTraitType
        {
        }

        #endregion

        #region Matrix Properties not confirmed

        /// <summary>
        /// Classes in this region mostly implement plain IPropertyTraitType, but several are
        /// IStaticEvaluationPropertyTraitType markers, such as ToolTip and most entries from
        /// SqlDataType on. The interface, not the region, tells which kind a trait is.
        /// </summary>
        public class Background : IPropertyTraitType
        {
        }

        public class ChangeConfirmationExpression : IPropertyTraitType
        {
        }

        public class ChangeConfirmationWarningExpression : IPropertyTraitType
        {
        }

        public class ErrorMessage : IPropertyTraitType
        {
        }

        public class UiErrorMessage : IPropertyTraitType
        {
        }

        public class DomainErrorMessage : IPropertyTraitType
        {
        }

        public class WarningMessage : IPropertyTraitType
        {
        }

        public class FontStyle : IPropertyTraitType
        {
        }

        public class FontWeight : IPropertyTraitType
        {
        }

        public class Foreground : IPropertyTraitType
        {
        }

        public class HasError : IPropertyTraitType
        {
        }

        public class HasUiError : IPropertyTraitType
        {
        }

        public class HasDomainError : IPropertyTraitType
        {
        }

        public class HasWarning : IPropertyTraitType
        {
        }

        public class MatrixHasError : IPropertyTraitType
        {
        }

        public class MatrixErrorMessage : IPropertyTraitType
        {
        }

        public class DecimalMask : IPropertyTraitType
        {
        }

        public class MatrixDisabled : IPropertyTraitType
        {
        }

        public class MatrixRequired : IPropertyTraitType
        {
        }

        public class IsMissing : IPropertyTraitType
        {
        }

        public class ConditionallyDisabled : IPropertyTraitType
        {
        }

        /// <summary>
        /// Target of the DSL "EnabledCondition" attribute; ConditionallyDisabled above is not
        /// reachable through the map.
        /// </summary>
        public class ConditionallyEnabled : IPropertyTraitType
        {
        }

        public class UserEnabledExpression : IPropertyTraitType
        {
        }

        public class IsUsingInheritedValue : IPropertyTraitType
        {
        }

        public class IsUsingPriorityInheritedValue : IPropertyTraitType
        {
        }

        public class PickListSelection : IPropertyTraitType
        {
        }

        /// <summary>
        /// A static-evaluation marker, unlike the InheritedValueToolTip beside it.
        /// </summary>
        public class ToolTip : IStaticEvaluationPropertyTraitType
        {
        }

        public class InheritedValueToolTip : IPropertyTraitType
        {
        }

        /// <summary>
        /// Target of the DSL "DisplayValueExpression" attribute.
        /// </summary>
        public class DisplayValue : IPropertyTraitType
        {
        }

        public class AdhocValue : IPropertyTraitType
        {
        }

        /// <summary>
        /// Shared target of three DSL attributes: OutputExpression, InheritedOutputExpression and
        /// PriorityInheritedOutputExpression.
        /// </summary>
        public class Value : IPropertyTraitType
        {
        }

        /// <summary>
        /// Target of the DSL "ResolvedValueExpression" attribute.
        /// </summary>
        public class ResolvedValue : IPropertyTraitType
        {
        }

        /// <summary>
        /// From here to HasRangeChecking every marker is a static-evaluation type, except
        /// DerivedRelativeMilepostInvalidated.
        /// </summary>
        public class SqlDataType : IStaticEvaluationPropertyTraitType
        {
        }

        public class Size : IStaticEvaluationPropertyTraitType
        {
        }

        public class Decimals : IStaticEvaluationPropertyTraitType
        {
        }

        public class FieldType : IStaticEvaluationPropertyTraitType
        {
        }

        public class FieldComputerACDC : IStaticEvaluationPropertyTraitType
        {
        }

        public class FieldComputerDataType : IStaticEvaluationPropertyTraitType
        {
        }

        public class FieldComputerDisplayLines : IStaticEvaluationPropertyTraitType
        {
        }

        public class FieldComputerOnOffLabel : IStaticEvaluationPropertyTraitType
        {
        }

        public class FieldComputerShortCaption : IStaticEvaluationPropertyTraitType
        {
        }

        public class FieldComputerMinimumVoltmeterRange : IStaticEvaluationPropertyTraitType
        {
        }

        public class HasShuntFactor : IStaticEvaluationPropertyTraitType
        {
        }

        public class HasShuntRating : IStaticEvaluationPropertyTraitType
        {
        }

        public class HasShuntResistance : IStaticEvaluationPropertyTraitType
        {
        }

        public class HasShuntRead : IStaticEvaluationPropertyTraitType
        {
        }

        public class ShuntFactor : IStaticEvaluationPropertyTraitType
        {
        }

        public class ShuntRating : IStaticEvaluationPropertyTraitType
        {
        }

        public class ShuntResistance : IStaticEvaluationPropertyTraitType
        {
        }

        public class ShuntRead : IStaticEvaluationPropertyTraitType
        {
        }

        public class FieldComputerDVMSetting : IStaticEvaluationPropertyTraitType
        {
        }

        /// <summary>
        /// The one plain IPropertyTraitType in the run of static-evaluation markers that surrounds
        /// it.
        /// </summary>
        public class DerivedRelativeMilepostInvalidated : IPropertyTraitType
        {
        }

        public class FieldAffectsSurveyedStatus : IStaticEvaluationPropertyTraitType
        {
        }

        public class HasActivate : IStaticEvaluationPropertyTraitType
        {
        }

        public class ActivateKey : IStaticEvaluationPropertyTraitType
        {
        }

        public class FieldIsIntelligentKey : IStaticEvaluationPropertyTraitType
        {
        }

        public class SubTableDefinition : IStaticEvaluationPropertyTraitType
        {
        }

        public class IsSubTable : IStaticEvaluationPropertyTraitType
        {
        }

        public class IsDetailInspectionOnColumn : IStaticEvaluationPropertyTraitType
        {
        }

        public class DetailInspectionOnOffPair : IStaticEvaluationPropertyTraitType
        {
        }

        public class IsAttachedDocument : IStaticEvaluationPropertyTraitType
        {
        }

        public class RangeCheckingEnabled : IStaticEvaluationPropertyTraitType
        {
        }

        public class RangeCheckingBaseMaxValue : IStaticEvaluationPropertyTraitType
        {
        }

        public class RangeCheckingBaseMinValue : IStaticEvaluationPropertyTraitType
        {
        }

        public class RangeCheckingMinimumField : IStaticEvaluationPropertyTraitType
        {
        }

        public class RangeCheckingMaximumField : IStaticEvaluationPropertyTraitType
        {
        }

        /// <summary>
        /// Found by Parse only under its exact name: "HasRangeChecking" resolves, while
        /// "hasrangechecking" throws IxrorioException.
        /// </summary>
        public class HasRangeChecking : IStaticEvaluationPropertyTraitType
        {
        }

        #endregion
    }
}
