/*
 * Sets up how each matrix property trait gets its value: the constructor calls ForTrait once per
 * TraitType and chains output, inherited-output and input expressions onto it. Each expression
 * takes a property model (k) and an expression scope (x). The private helpers at the end supply
 * the display-value read and write paths and the inherited-value tooltip. Every registration
 * passes IsDefaultTraitType to AppliesTo, and that predicate returns true for any key, so each
 * trait configured here applies to all properties. The two injected services are used only for the
 * decimal mask and for the HasError and ErrorMessage traits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Dsl.ExpressionBuilding;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.TraitTypeValues;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.SubTables;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaPropertyServices;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration {
    public class TraitTypeConfig : TraitTypeConfigBase {
        /// <summary>
        /// Both dependencies are used only inside the constructor. Their methods are handed over as
        /// expression delegates, so they run whenever those traits are evaluated, not when the
        /// object is built.
        /// </summary>
        public TraitTypeConfig(IDecimalMaskTraitTypeValue decimalMaskTraitTypeValue, IErrorTraitTypeValue errorTraitTypeValue) {
            ForTrait<TraitType.DecimalMask, string>()
                .OutputExpression(decimalMaskTraitTypeValue.GetDecimalMask)
                .AppliesTo(IsDefaultTraitType);

            // Traits that copy a single member of the property model ignore the scope argument x,
            // so their value depends only on the property's metadata and not on the current row.
            ForTrait<TraitType.IsTimeFrame, bool>()
                .OutputExpression((k, x) => k.IsTimeFrame)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.HasRangeChecking, bool>()
                .OutputExpression(OnOffAttributeExpressions.HasRangeCheckingField)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.RangeCheckingEnabled, bool>()
                .OutputExpression(OnOffAttributeExpressions.GetRangeCheckingEnabled)
                .AppliesTo(IsDefaultTraitType);

            // These wrap the static getters in lambdas instead of passing them as method groups
            // like the neighbouring registrations; the arguments are forwarded unchanged.
            ForTrait<TraitType.RangeCheckingBaseMaxValue, object>()
                .OutputExpression((k, x) => OnOffAttributeExpressions.GetRangeCheckingBaseMaxValue(k, x))
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.RangeCheckingBaseMinValue, object>()
                .OutputExpression((k, x) => OnOffAttributeExpressions.GetRangeCheckingBaseMinValue(k, x))
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.RangeCheckingMaximumField, MetaPropertyKey>()
                .OutputExpression(OnOffAttributeExpressions.RangeCheckingMaximumField)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.RangeCheckingMinimumField, MetaPropertyKey>()
                .OutputExpression(OnOffAttributeExpressions.RangeCheckingMinimumField)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.FieldIsIntelligentKey, bool>()
                .OutputExpression((k, x) => k.IsIntelligentKey)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.FieldAffectsSurveyedStatus, bool>()
                .OutputExpression((k, x) => k.AffectsSurveyedStatus)
                .AppliesTo(IsDefaultTraitType);

            // Read-only status is not stored on the property itself. The provider model taken from
            // the scope looks up the parent by the property's ParentKey, and that parent decides
            // for this property and scope.
            ForTrait<TraitType.IsReadOnly, bool>()
                .OutputExpression((k, x) => x.Get<IMetaPropertyProviderModel>().GetParent(k.MetaPropertyKey.ParentKey).IsReadOnly(k, x))
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.HasActivate, bool>()
                .OutputExpression((k, x) => k.ActivateField.IsNotEmpty())
                .AppliesTo(IsDefaultTraitType);

            // Related keys are found by the property's name, here "ActivateField". HasActivate
            // above only tests whether ActivateField is non-empty and does not resolve the key.
            ForTrait<TraitType.ActivateKey, MetaPropertyKey>()
                .OutputExpression((k, x) => k.GetRelatedProperty("ActivateField"))
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.IsRequired, bool>()
                .OutputExpression((k, x) => k.InvokeEntryRequiredExpression(x))
                .AppliesTo(IsDefaultTraitType);

            // The override is a bool? set through an inherited output expression, while IsRequired
            // just above comes from the property's own entry-required expression. Null leaves the
            // override unset.
            ForTrait<TraitType.IsRequiredOverride, bool?>()
                .InheritedOutputExpression(RequiredOverrideExpressions.IsRequired)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.MatrixHasError, bool>()
                .OutputExpression(FormattingExpressions.MatrixHasError)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.MatrixErrorMessage, string>()
                .OutputExpression(FormattingExpressions.MatrixErrorMessage)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.MatrixRequired, bool>()
                .OutputExpression(FormattingExpressions.MatrixRequired)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.DefaultValue, object>()
                .OutputExpression(OnOffAttributeExpressions.DefaultValue)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.Caption, string>()
                .OutputExpression((k, x) => x.Get<IPropertyCaptionResolver>().GetCaptionFor(k.MetaPropertyKey))
                .AppliesTo(IsDefaultTraitType);

            // A constant false for every property and row.
            ForTrait<TraitType.ValueNotApplicable, bool>()
                .OutputExpression((k, x) => false)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.CaptionForeground, string>()
                .OutputExpression(CaptionExpressions.CaptionForeground)
                .AppliesTo(IsDefaultTraitType);

            // A property counts as derived only when DerivedField is neither null nor the empty
            // string.
            ForTrait<TraitType.IsDerived, bool>()
                .OutputExpression((k, x) => !string.IsNullOrEmpty(k.DerivedField))
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.IsPickList, bool>()
                .OutputExpression((k, x) => k.IsPicklist())
                .AppliesTo(IsDefaultTraitType);

            // This trait has both a plain and an inherited output expression. The inherited one
            // casts the raw result of InvokeInheritedOutputExpression to PickListDefinition, so
            // any other non-null runtime type throws InvalidCastException there.
            ForTrait<TraitType.PickListDefinition, PickListDefinition>()
                .OutputExpression(PickListExpressions.PickListDefinitionOutput)
                .InheritedOutputExpression((k, x) => (PickListDefinition)k.InvokeInheritedOutputExpression(x))
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.SubTableDefinition, SubTableDefinition>()
                .OutputExpression(SubTableExpression.SubTableDefinitionOutput)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.IsDetailInspectionOnColumn, bool>()
                .OutputExpression((k, x) => k.IsDetailInspectionOnColumn)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.DetailInspectionOnOffPair, string>()
                .OutputExpression((k, x) => k.DetailInspectionOnOffPair)
                .AppliesTo(IsDefaultTraitType);

            // IsSubTable is taken from IsXmlDerivedType. GetDisplayValue uses the same flag to
            // route to the sub-table formatter.
            ForTrait<TraitType.IsSubTable, bool>()
                .OutputExpression((k, x) => k.IsXmlDerivedType)
                .AppliesTo(IsDefaultTraitType);

            // The inherited multi-select flag is read from the inherited pick-list definition
            // instead of being stored separately, so it follows the PickListDefinition inherited
            // expression.
            ForTrait<TraitType.PickListAllowMultiSelect, bool>()
                .OutputExpression(PickListExpressions.PickListAllowMultiSelectOutput)
                .InheritedOutputExpression((k, x) => ((object)k.InvokeInheritedOutputExpression(x)).As<PickListDefinition>().AllowMultiSelect)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.PickListIsDinamicallyBuilt, bool>()
                .OutputExpression(PickListExpressions.PickListIsDinamicallyBuilt)
                .AppliesTo(IsDefaultTraitType);

            // Value has no output expression of its own here. It is the trait that SetValue writes
            // to when a DisplayValue is entered, and GetDisplayValue falls back to reading the row
            // value under the plain MetaPropertyKey.
            ForTrait<TraitType.Value, object>()
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.ResolvedValue, object>()
                .OutputExpression((k, x) => k.InvokeResolvedValueExpression(x))
                .AppliesTo(IsDefaultTraitType);

            // DisplayValue works both ways: reads go through GetDisplayValue's type-based
            // formatting, and writes go through SetValue, which stores into the Value trait rather
            // than into DisplayValue.
            ForTrait<TraitType.DisplayValue, object>()
                .OutputExpression(GetDisplayValue)
                .InputExpression(SetValue)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.HasDisplayValue, bool>()
                .OutputExpression((k, x) => k.HasDisplayValueExpression)
                .AppliesTo(IsDefaultTraitType);

            // Missing is decided per row: the row value at the property's owner-id key is null. A
            // row with any non-null owner id, even an empty string, is not missing.
            ForTrait<TraitType.IsMissing, bool>()
                .Statefull()
                .InheritedOutputExpression((k, x) => x.GetRowValue(k.ToOwnerIdPropertyKey()) == null)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.HasError, bool>()
                .Statefull()
                .InheritedOutputExpression(errorTraitTypeValue.HasError)
                .AppliesTo(IsDefaultTraitType);

            // The Statefull error and warning flags without a real source start with a constant
            // inherited false. Their messages below have no expression at all.
            ForTrait<TraitType.HasUiError, bool>()
                .Statefull()
                .InheritedOutputExpression((k, x) => false)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.HasDomainError, bool>()
                .Statefull()
                .InheritedOutputExpression((k, x) => false)
                .AppliesTo(IsDefaultTraitType);

            // The confirmation expression result is cast to bool? and null becomes false. For
            // example, no expression result means no confirmation. A non-null non-bool result
            // would fail the cast.
            ForTrait<TraitType.ChangeConfirmationExpression, bool>()
                .OutputExpression((k, x) => ((bool?)k.InvokeChangeConfirmationExpression(x)).GetValueOrDefault())
                .AppliesTo(IsDefaultTraitType);

            // A null warning text becomes "", so consumers of this trait get an empty string when
            // there is no warning.
            ForTrait<TraitType.ChangeConfirmationWarningExpression, string>()
                .OutputExpression((k, x) => ((string?)k.InvokeChangeConfirmationWarningExpression(x)) ?? "")
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.ErrorMessage, string>()
                .Statefull()
                .InheritedOutputExpression(errorTraitTypeValue.ErrorMessage)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.UiErrorMessage, string>()
                .Statefull()
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.DomainErrorMessage, string>()
                .Statefull()
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.HasWarning, bool>()
                .Statefull()
                .InheritedOutputExpression((k, x) => false)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.DerivedRelativeMilepostInvalidated, bool>()
                .Statefull()
                .InheritedOutputExpression((k, x) => false)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.WarningMessage, string>()
                .Statefull()
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.HasInheritedValue, bool>()
                .OutputExpression(InheritedValueExpressions.HasInheritedValue)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.HasPriorityInheritedValue, bool>()
                .OutputExpression(InheritedValueExpressions.HasPriorityInheritedValue)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.IsUsingInheritedValue, bool>()
                .OutputExpression(InheritedValueExpressions.IsUsingInheritedValue)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.IsUsingPriorityInheritedValue, bool>()
                .OutputExpression(InheritedValueExpressions.IsUsingPriorityInheritedValue)
                .AppliesTo(IsDefaultTraitType);

            // GetGridValueTooltip reads the ToolTip trait from the row, so this tooltip is built
            // on top of the ToolTip registration further down.
            ForTrait<TraitType.InheritedValueToolTip, object>()
                .OutputExpression(GetGridValueTooltip)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.FontWeight, string>()
                .OutputExpression(FormattingExpressions.FontWeight)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.FontStyle, string>()
                .OutputExpression(FormattingExpressions.FontStyle)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.Foreground, string>()
                .OutputExpression(TraitTypeConfigPropertyKeyValueUtilityExtensions.GetForeground)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.Background, string>()
                .OutputExpression(TraitTypeConfigPropertyKeyValueUtilityExtensions.GetBackground)
                .AppliesTo(IsDefaultTraitType);

            // An explicit ToolTip on the property model wins. TooltipExpressions only supplies a
            // value when that member is null.
            ForTrait<TraitType.ToolTip, string>()
                .OutputExpression((k, x) => k.ToolTip ?? TooltipExpressions.Tooltip(k, x))
                .AppliesTo(IsDefaultTraitType);

            // Like DisplayValue, the pick-list selection has both an output and an input
            // expression, so the UI can read and set the selected items.
            ForTrait<TraitType.PickListSelection, IEnumerable<PickListItem>>()
                .OutputExpression(PickListExpressions.PickListSelectionOutput)
                .InputExpression(PickListExpressions.PickListSelectionInput)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.MatrixDisabled, bool>()
                .OutputExpression(FormattingExpressions.MatrixDisabled)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.ConditionallyEnabled, bool>()
                .OutputExpression((k, x) => k.InvokeEnabledCondition(x))
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.UserEnabledExpression, bool>()
                .OutputExpression((k, x) => k.InvokeUserEnabledExpression(x))
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.IsAttachedDocument, bool>()
                .OutputExpression((k, x) => k.FieldEditorType == FieldEditorType.AttachedDocument)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.FieldComputerACDC, FieldComputerACDC?>()
                .OutputExpression((k, x) => k.FieldComputerACDC)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.FieldComputerDataType, string?>()
                .OutputExpression((k, x) => k.FieldComputerDataType)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.FieldComputerDisplayLines, string?>()
                .OutputExpression((k, x) => k.FieldComputerDisplayLines)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.FieldComputerOnOffLabel, string?>()
                .OutputExpression((k, x) => k.FieldComputerOnOffLabel)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.FieldComputerShortCaption, string?>()
                .OutputExpression((k, x) => k.FieldComputerShortCaption)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.FieldComputerMinimumVoltmeterRange, FieldComputerMinimumVoltmeterRangeType?>()
                .OutputExpression((k, x) => k.FieldComputerMinimumVoltmeterRange)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.AutomaticallyAddAsFilter, bool?>()
                .OutputExpression((k, x) => k.AutomaticallyAddAsFilter)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.FilterOperator, FilterOperatorType?>()
                .OutputExpression((k, x) => k.FilterOperator)
                .AppliesTo(IsDefaultTraitType);

            // Each Has* shunt flag only tests that the named shunt member is non-empty. The
            // matching key traits below resolve the related property by the same name through
            // GetRelatedProperty.
            ForTrait<TraitType.HasShuntFactor, bool>()
                .OutputExpression((k, x) => k.ShuntFactor.IsNotEmpty())
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.HasShuntRating, bool>()
                .OutputExpression((k, x) => k.ShuntRating.IsNotEmpty())
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.HasShuntResistance, bool>()
                .OutputExpression((k, x) => k.ShuntResistance.IsNotEmpty())
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.HasShuntRead, bool>()
                .OutputExpression((k, x) => k.ShuntRead.IsNotEmpty())
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.ShuntFactor, MetaPropertyKey>()
                .OutputExpression((k, x) => k.GetRelatedProperty("ShuntFactor"))
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.ShuntRating, MetaPropertyKey>()
                .OutputExpression((k, x) => k.GetRelatedProperty("ShuntRating"))
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.ShuntResistance, MetaPropertyKey>()
                .OutputExpression((k, x) => k.GetRelatedProperty("ShuntResistance"))
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.ShuntRead, MetaPropertyKey>()
                .OutputExpression((k, x) => k.GetRelatedProperty("ShuntRead"))
                .AppliesTo(IsDefaultTraitType);

            // Unset nullable metadata falls back to 0, meaning the enum value whose underlying
            // number is zero, or 0m for Size and Decimals. For example, a property with no Size
            // gets a Size trait of 0.
            ForTrait<TraitType.FieldComputerDVMSetting, FieldComputerDVMSetting>()
                .OutputExpression((k, x) => k.FieldComputerDVMSetting ?? 0)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.SqlDataType, SqlDataType>()
                .OutputExpression((k, x) => k.SqlDataType ?? 0)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.Size, decimal>()
                .OutputExpression((k, x) => k.Size ?? 0)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.Decimals, decimal>()
                .OutputExpression((k, x) => k.Decimals ?? 0)
                .AppliesTo(IsDefaultTraitType);

            ForTrait<TraitType.FieldType, FieldType>()
                .OutputExpression((k, x) => k.FieldType ?? 0)
                .AppliesTo(IsDefaultTraitType);
        }

        /// <summary>
        /// Writes an entered display value into the row's Value trait. Non-null input on a
        /// shunt-rating property must be a string, because of the cast below. The same callback is
        /// passed as both callback arguments of SetRowValue.
        /// </summary>
        private static void SetValue(IPropertyModel key, object? input, IExpressionScope s, Action callback) {
            object? valueToBeSet = input;
            // Only shunt-rating input is rewritten. Any other property, and null input on a shunt
            // rating, is stored exactly as given.
            if (key.IsShuntRating() && input.IsNotNull()) {
                // The parsed parts are materialised into an array so that the null check and the
                // formatting below walk the same sequence once each.
                Decimal?[] values = CSharpExpressionHelper.GetShuntRatingValuesFrom((string)input).ToArray();

                // If any part fails to parse to a number, the whole value becomes "0.0/0.0".
                // Otherwise each part is formatted with one decimal and joined with "/". For
                // example, parts 5 and 50 give "5.0/50.0", and 1234.56 gives "1234.6".
                valueToBeSet = values.Any(x => x.IsNull())
                    ? "0.0/0.0"
                    : values.Select(x => x.Value.ToString("##0.0", new CultureInfo("en-US"))).Join("/");
            }

            s.SetRowValue(key.ToTraitType<TraitType.Value>(), valueToBeSet, callback, callback);
        }

        /// <summary>
        /// Builds the InheritedValueToolTip trait. It starts from the row's ToolTip trait value and
        /// appends the inherited value only when the property has an inherited expression and the
        /// row is not already using that value.
        /// </summary>
        private static object GetGridValueTooltip(IPropertyModel key, IGridRowExpressionScope scope) {
            var originalValue = (string)scope.GetRowValue(key.ToTraitType<TraitType.ToolTip>());
            if (key.HasInheritedOutputExpression) {
                var inheritedValue = key.InvokeInheritedOutputExpression(scope);
                // Object.Equals handles nulls on either side. For example, a row value of 5 with
                // an inherited value of 3 turns tooltip "Depth" into "Depth 3", while a row value
                // of 3 leaves "Depth" alone.
                if (!Equals(scope.GetRowValue(key.MetaPropertyKey), inheritedValue)) {
                    // A null tooltip interpolates as empty text, so the result then starts with a
                    // space before the inherited value.
                    originalValue = $"{originalValue} {inheritedValue}";
                }
            }

            return originalValue;
        }

        /// <summary>
        /// Picks a display formatter by property kind. The checks run in this order and the first
        /// match wins, so a pick-list that is also XML-derived is shown as a pick-list.
        /// </summary>
        private static object? GetDisplayValue(IPropertyModel key, IGridRowExpressionScope scope) {
            if (key.IsPicklist()) {
                return PickListExpressions.GetPickListDisplayValue(key, scope);
            }

            if (key.IsAttachedDocument()) {
                // Attached documents are identified through the owner-id key of the property, not
                // through the property's own key.
                return AttachedDocumentExpression.GetAttachedDocumentIdentifier(key, scope, key.MetaPropertyKey.ToOwnerIdPropertyKey());
            }

            if (key.IsSurveySettings()) {
                return SurveySettingsExpression.GetSurveySettingsIdentifier(key, scope);
            }

            if (key.IsCompensationRun()) {
                return CompensationRunExpression.GetCompensationRunIdentifier(key, scope);
            }

            if (key.IsXmlDerivedType) {
                return SubTableExpression.GetSubTableDisplayValue(key, scope);
            }

            // Change-log properties are recognised by their parent key rather than by a flag on
            // the property model.
            if (key.MetaPropertyKey.ParentKey == Wkmk.ChangeLog.AsMetaParentKey()) {
                return ChangeLogDisplayValueFormatter.GetDisplayValue(key, scope);
            }

            // Without a special kind, a custom display-value expression is used when the property
            // has one. Otherwise the raw row value under the property's MetaPropertyKey is shown
            // unchanged.
            return key.HasDisplayValueExpression ? key.InvokeDisplayValueExpression(scope) : scope.GetRowValue(key.MetaPropertyKey);
        }

        /// <summary>
        /// The predicate returns true for any key, so every AppliesTo call in the constructor
        /// accepts every property.
        /// </summary>
        private static bool IsDefaultTraitType(MetaPropertyKey key) {
            return true;
        }
    }
}
