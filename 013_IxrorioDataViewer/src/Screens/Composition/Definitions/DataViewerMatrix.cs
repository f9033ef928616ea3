/*
 * Builds the matrix property definitions for a data viewer grid. Each requested property gets a
 * plain definition with its declared type, and each property not claimed by a strategy definition
 * also gets a fixed family of trait definitions: styling, validation flags, messages, pick lists,
 * display value and a user expression. Trait definitions may carry a read expression evaluated
 * against a scope, and some also carry a write handler. While building them, the class records in
 * a resolver it owns which trait keys are tied to which source keys. GetAllPropertyDefintions
 * drives the other builders, and both builders read StrategyDefinitions, which starts empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Metadata.MatrixProperties.Configuration;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Screens.Composition.Definitions
{
    /// <summary>
    /// An instance holds one resolver and one strategy list for its lifetime, so every definition
    /// built through it registers into the same dependency map.
    /// </summary>
    public class DataViewerMatrix
    {
        /// <summary>
        /// Column descriptor source. It is queried once per non-strategy property to get the model
        /// that the pick-list, display-value and user-expression lambdas close over.
        /// </summary>
        private readonly IColumnDescriptorProviderModel _cdpm;

        public const string ParentName = "Parent";
        /// <summary>
        /// Value returned by every font style expression built here.
        /// </summary>
        public const string FontStyleNormalName = "Normal";
        /// <summary>
        /// Value returned by every font weight expression built here.
        /// </summary>
        public const string FontWeightNormalName = "Normal";

        /// <summary>
        /// A property whose Property matches one of these gets no trait family from
        /// PropertyTraitDefinitions; matching entries are instead returned and expanded by
        /// GetStrategyPropertyDefinitions.
        /// </summary>
        private MatrixPropertyDefinition[] StrategyDefinitions { get; set; }

        public DataViewerMatrix(IColumnDescriptorProviderModel cdpm)
        {
            _cdpm = cdpm;
            DependencyResolver = new MatrixPropertyDependencyResolver();
            // With an empty array, the All check in PropertyTraitDefinitions is true for every
            // property, and the strategy filter matches nothing.
            StrategyDefinitions = new MatrixPropertyDefinition[0];
        }

        /// <summary>
        /// Entries accumulate across calls, because after construction nothing here clears or
        /// replaces the resolver.
        /// </summary>
        private MatrixPropertyDependencyResolver DependencyResolver { get; set; }

        /// <summary>
        /// Combines one definition per dictionary entry, the trait families and the strategy
        /// definitions, in that order; Union drops later items that the definition type's equality
        /// treats as equal. Both builders run immediately, so resolver entries are added even if
        /// the result is never enumerated, while the Select and Union stay deferred. Example: two
        /// plain properties and no strategies give 2 + 2×20 = 42 definitions, or fewer if any
        /// compare equal.
        /// </summary>
        public IEnumerable<MatrixPropertyDefinition> GetAllPropertyDefintions(IDictionary<MatrixProperty, Type> properties)
        {
            // Copies the keys so both builders work from the same snapshot.
            var keys = properties.Keys.ToArray();
            var otherPropertyDefinitions = properties.Select(p => new MatrixPropertyDefinition(p.Key, p.Value));

            var traitPropertyDefinitions = PropertyTraitDefinitions(keys);

            var strategyPropertyDefinitions = GetStrategyPropertyDefinitions(keys);

            return otherPropertyDefinitions.Union(traitPropertyDefinitions).Union(strategyPropertyDefinitions);
        }

        /// <summary>
        /// Emits twenty trait definitions per property, in a fixed order. Most are registered in
        /// the resolver against the property itself; HasWarning and MatrixHasError are registered
        /// against their message keys instead, and the two message traits are not registered at
        /// all. Example: three non-strategy properties give 60 definitions.
        /// </summary>
        public IEnumerable<MatrixPropertyDefinition> PropertyTraitDefinitions(IEnumerable<MatrixProperty> properties)
        {
            var locale = string.Empty;

            var results = new List<MatrixPropertyDefinition>();

            foreach (var p in properties.Where(x => StrategyDefinitions.All(s => s.MatrixProperty.Property != x.Property)))
            {
                // Builds the descriptor lookup key from the property's meta key and the locale
                // above.
                var key = p.ToMetaPropertyKey().GetColumnDescriptorLookupKey(locale);

                // Looked up once per property; the lambdas below capture this model and use it
                // each time they run.
                var propertyModel = _cdpm.GetColumnDescriptor(key);

                //Expressions
                var fontWeightKey = p.ToTraitType<MatrixTraitType.FontWeight>();
                // Font weight and font style use constant expressions, so they read nothing from
                // the scope even though they are registered against p.
                DependencyResolver.Add(fontWeightKey, p);
                results.Add(new MatrixPropertyDefinition(fontWeightKey, typeof(string), GetFontWeightExpression(p)));

                var fontStyleKey = p.ToTraitType<MatrixTraitType.FontStyle>();
                DependencyResolver.Add(fontStyleKey, p);
                results.Add(new MatrixPropertyDefinition(fontStyleKey, typeof(string), GetFontStyleExpression(p)));

                var valueNotApplicableKey = p.ToTraitType<MatrixTraitType.ValueNotApplicable>();
                DependencyResolver.Add(valueNotApplicableKey, p);
                // No expression: this and the other bare definitions only declare a key and its
                // value type.
                results.Add(new MatrixPropertyDefinition(valueNotApplicableKey, typeof(bool)));

                var isReadOnlyKey = p.ToTraitType<MatrixTraitType.IsReadOnly>();
                DependencyResolver.Add(isReadOnlyKey, p);
                results.Add(new MatrixPropertyDefinition(isReadOnlyKey, typeof(bool)));

                var isMultipleValueKey = p.ToTraitType<MatrixTraitType.IsMultipleValue>();
                DependencyResolver.Add(isMultipleValueKey, p);
                results.Add(new MatrixPropertyDefinition(isMultipleValueKey, typeof(bool)));

                var warningMessageKey = p.ToTraitType<MatrixTraitType.WarningMessage>();
                results.Add(new MatrixPropertyDefinition(warningMessageKey, typeof(string)));

                var hasWarningKey = p.ToTraitType<MatrixTraitType.HasWarning>();
                // HasWarning is tied to the warning message rather than to the property, because
                // its expression reads that message.
                DependencyResolver.Add(hasWarningKey, warningMessageKey);
                results.Add(new MatrixPropertyDefinition(hasWarningKey, typeof(bool), GetHasWarningExpression(warningMessageKey)));

                var backgroundKey = p.ToTraitType<MatrixTraitType.Background>();
                DependencyResolver.Add(backgroundKey, p);
                results.Add(new MatrixPropertyDefinition(backgroundKey, typeof(string), GetBackground(p)));

                var matrixErrorKey = p.ToTraitType<MatrixTraitType.MatrixDisabled>();
                DependencyResolver.Add(matrixErrorKey, p);
                // MatrixDisabled always evaluates to false, whatever the scope.
                results.Add(new MatrixPropertyDefinition(matrixErrorKey, typeof(bool), GetMatrixDisabled(p)));

                var matrixErrorMessage = p.ToTraitType<MatrixTraitType.MatrixErrorMessage>();
                results.Add(new MatrixPropertyDefinition(matrixErrorMessage, typeof(string)));

                var matrixHasErrorKey = p.ToTraitType<MatrixTraitType.MatrixHasError>();
                DependencyResolver.Add(matrixHasErrorKey, matrixErrorMessage);
                results.Add(new MatrixPropertyDefinition(matrixHasErrorKey, typeof(bool), GetHasErrorExpression(matrixErrorMessage)));

                var toolTipKey = p.ToTraitType<MatrixTraitType.ToolTip>();
                DependencyResolver.Add(toolTipKey, p);
                // The tooltip expression uses the scope's single-key GetValue, not the row-keyed
                // overload that the warning and error flags use.
                results.Add(new MatrixPropertyDefinition(toolTipKey, typeof(string), GetToolTipExpression(toolTipKey)));

                var inheritedToolTipKey = p.ToTraitType<MatrixTraitType.InheritedValueToolTip>();
                DependencyResolver.Add(inheritedToolTipKey, p);
                results.Add(new MatrixPropertyDefinition(inheritedToolTipKey, typeof(string)));

                var rangeCheckingMinValueKey = p.ToTraitType<MatrixTraitType.RangeCheckingMinValue>();
                DependencyResolver.Add(rangeCheckingMinValueKey, p);
                // Nullable, so a range bound can be absent.
                results.Add(new MatrixPropertyDefinition(rangeCheckingMinValueKey, typeof(decimal?)));

                var rangeCheckingMaxValueKey = p.ToTraitType<MatrixTraitType.RangeCheckingMaxValue>();
                DependencyResolver.Add(rangeCheckingMaxValueKey, p);
                results.Add(new MatrixPropertyDefinition(rangeCheckingMaxValueKey, typeof(decimal?)));

                var isRequiredKey = p.ToTraitType<MatrixTraitType.IsRequired>();
                DependencyResolver.Add(isRequiredKey, p);
                results.Add(new MatrixPropertyDefinition(isRequiredKey, typeof(bool)));

                var pickListDefinitionKey = p.ToTraitType<MatrixTraitType.PickListDefinition>();
                DependencyResolver.Add(pickListDefinitionKey, p);
                results.Add(new MatrixPropertyDefinition(pickListDefinitionKey, typeof(PickListDefinition), scope => PickListExpressions.PickListDefinitionOutput(propertyModel, scope)));

                var pickListSelectionKey = p.ToTraitType<MatrixTraitType.PickListSelection>();
                DependencyResolver.Add(pickListSelectionKey, p);
                // Pick-list selection works both ways. Writes cast the input to
                // IEnumerable<PickListItem> before calling PickListSelectionInput, so a non-null
                // input of another type throws InvalidCastException.
                results.Add(new MatrixPropertyDefinition(pickListSelectionKey, typeof(IEnumerable<PickListItem>), scope => PickListExpressions.PickListSelectionOutput(propertyModel, scope), null, (scope, input, callback) => PickListExpressions.PickListSelectionInput(propertyModel, (IEnumerable<PickListItem>)input, scope, callback)));

                var displayValueKey = p.ToTraitType<MatrixTraitType.DisplayValue>();
                DependencyResolver.Add(displayValueKey, p);
                // Display value reads through GetDisplayValue and writes through SetValue, which
                // stores the input on the Value trait, not on DisplayValue.
                results.Add(new MatrixPropertyDefinition(displayValueKey, typeof(string), scope => GetDisplayValue(propertyModel, scope), null, (scope, input, callback) => SetValue(propertyModel, scope, input, callback)));

                var expressionKey = p.ToTraitType<MatrixTraitType.UserEnabledExpression>();
                DependencyResolver.Add(expressionKey, p);
                results.Add(new MatrixPropertyDefinition(expressionKey, typeof(string), scope => propertyModel.InvokeUserEnabledExpression(scope)));
            }

            return results.ToArray();
        }

        /// <summary>
        /// Pick-list columns show the pick-list display value; any other column shows the raw row
        /// value under the descriptor's meta property key.
        /// </summary>
        private static object GetDisplayValue(IColumnDescriptorModel propertyModel, IGridRowExpressionScope scope)
        {
            if (propertyModel.IsPickList())
            {
                return PickListExpressions.GetPickListDisplayValue(propertyModel, scope);
            }

            return scope.GetRowValue(propertyModel.MetaPropertyKey);
        }

        /// <summary>
        /// Writes the input unchanged to the descriptor's Value trait, passing the same callback in
        /// both callback positions of SetRowValue.
        /// </summary>
        private static void SetValue(IColumnDescriptorModel key, IExpressionScope s, object input, Action callback)
        {
            var p = input;

            s.SetRowValue(key.ToTraitType<MatrixTraitType.Value>(), p, callback, callback);
        }

        /// <summary>
        /// Returns the strategy definitions whose MatrixProperty equals one of the given properties
        /// (by ==). Each is followed by thirteen styling, flag, message and tooltip traits, with no
        /// range, required, pick-list, display-value or user-expression traits. Example: one
        /// matching strategy gives 1 + 13 = 14 definitions, and with StrategyDefinitions empty the
        /// result is empty.
        /// </summary>
        private IEnumerable<MatrixPropertyDefinition> GetStrategyPropertyDefinitions(IEnumerable<MatrixProperty> properties)
        {
            var results = new List<MatrixPropertyDefinition>();

            // strategy properties
            var strategyProperties = StrategyDefinitions.Where(matrixProperty => properties.Any(x => x == matrixProperty.MatrixProperty))
                                                        .ToArray();

            results.AddRange(strategyProperties);

            // Trait holds a name string, so it is compared with the DisplayStrategy type's name.
            var displayStrategyTrait = typeof(MatrixTraitType.DisplayStrategy).Name;

            foreach (var strategyProperty in strategyProperties)
            {
                var propertyKey = strategyProperty.MatrixProperty;
                var matrixPropertyKey = propertyKey;
                // Taken from the strategy's own property before any retargeting, so a display
                // strategy's traits are still tied to the original DisplayValue key.
                var displayValueKey = propertyKey.ToTraitType<MatrixTraitType.DisplayValue>();

                // For a display strategy, the traits hang off the strategy property's Value trait,
                // and the strategy property is registered against that Value key.
                // matrixPropertyKey follows propertyKey so the expressions use the same key.
                if (strategyProperty.MatrixProperty.Trait == displayStrategyTrait)
                {
                    propertyKey = strategyProperty.MatrixProperty.ToTraitType<MatrixTraitType.Value>();
                    matrixPropertyKey = propertyKey;
                    DependencyResolver.Add(strategyProperty.MatrixProperty, propertyKey);
                }

                //Expressions
                var fontWeightKey = propertyKey.ToTraitType<MatrixTraitType.FontWeight>();
                // Appearance, multiple-value and tooltip traits are tied to both the display value
                // and the property key, while the not-applicable, read-only and disabled flags use
                // only the property key.
                DependencyResolver.Add(fontWeightKey, displayValueKey, propertyKey);
                results.Add(new MatrixPropertyDefinition(fontWeightKey, typeof(string), GetFontWeightExpression(matrixPropertyKey)));

                //Expressions
                var fontStyleKey = propertyKey.ToTraitType<MatrixTraitType.FontStyle>();
                DependencyResolver.Add(fontStyleKey, displayValueKey, propertyKey);
                results.Add(new MatrixPropertyDefinition(fontStyleKey, typeof(string), GetFontStyleExpression(matrixPropertyKey)));

                var valueNotApplicableKey = propertyKey.ToTraitType<MatrixTraitType.ValueNotApplicable>();
                DependencyResolver.Add(valueNotApplicableKey, propertyKey);
                results.Add(new MatrixPropertyDefinition(valueNotApplicableKey, typeof(bool)));

                var isReadOnlyKey = propertyKey.ToTraitType<MatrixTraitType.IsReadOnly>();
                DependencyResolver.Add(isReadOnlyKey, propertyKey);
                results.Add(new MatrixPropertyDefinition(isReadOnlyKey, typeof(bool)));

                var isMultipleValueKey = propertyKey.ToTraitType<MatrixTraitType.IsMultipleValue>();
                DependencyResolver.Add(isMultipleValueKey, displayValueKey, propertyKey);
                results.Add(new MatrixPropertyDefinition(isMultipleValueKey, typeof(bool)));

                var warningMessageKey = propertyKey.ToTraitType<MatrixTraitType.WarningMessage>();
                results.Add(new MatrixPropertyDefinition(warningMessageKey, typeof(string)));

                var hasWarningKey = propertyKey.ToTraitType<MatrixTraitType.HasWarning>();
                DependencyResolver.Add(hasWarningKey, warningMessageKey);
                results.Add(new MatrixPropertyDefinition(hasWarningKey, typeof(bool), GetHasWarningExpression(warningMessageKey)));

                var background = propertyKey.ToTraitType<MatrixTraitType.Background>();
                DependencyResolver.Add(background, displayValueKey, propertyKey);
                results.Add(new MatrixPropertyDefinition(background, typeof(string), GetBackground(matrixPropertyKey)));

                var matrixDisabled = propertyKey.ToTraitType<MatrixTraitType.MatrixDisabled>();
                DependencyResolver.Add(matrixDisabled, propertyKey);
                results.Add(new MatrixPropertyDefinition(matrixDisabled, typeof(bool), GetMatrixDisabled(propertyKey)));

                var matrixErrorMessage = propertyKey.ToTraitType<MatrixTraitType.MatrixErrorMessage>();
                results.Add(new MatrixPropertyDefinition(matrixErrorMessage, typeof(string)));

                var matrixHasError = propertyKey.ToTraitType<MatrixTraitType.MatrixHasError>();
                DependencyResolver.Add(hasWarningKey, matrixErrorMessage);
                results.Add(new MatrixPropertyDefinition(matrixHasError, typeof(bool), GetHasErrorExpression(matrixErrorMessage)));

                var toolTip = propertyKey.ToTraitType<MatrixTraitType.ToolTip>();
                DependencyResolver.Add(toolTip, displayValueKey, propertyKey);
                results.Add(new MatrixPropertyDefinition(toolTip, typeof(string), GetToolTipExpression(toolTip)));

                var inheritedToolTip = propertyKey.ToTraitType<MatrixTraitType.InheritedValueToolTip>();
                DependencyResolver.Add(inheritedToolTip, displayValueKey, propertyKey);
                results.Add(new MatrixPropertyDefinition(inheritedToolTip, typeof(string), GetToolTipExpression(inheritedToolTip)));
            }
            return results.ToArray();
        }

        /// <summary>
        /// Returns a function that yields FontWeightNormalName for any scope.
        /// </summary>
        private static Func<IMatrixScope, object> GetFontWeightExpression(MatrixProperty matrixProperty)
        {
            return scope => FontWeightNormalName;
        }

        /// <summary>
        /// Returns a function that yields FontStyleNormalName for any scope.
        /// </summary>
        private static Func<IMatrixScope, object> GetFontStyleExpression(MatrixProperty matrixProperty)
        {
            return scope => FontStyleNormalName;
        }

        private static Func<IMatrixScope, object> GetBackground(MatrixProperty matrixProperty)
        {
            // Uses the WPF Colors.White value converted with ToString, so every cell gets the same
            // color string.
            return scope => System.Windows.Media.Colors.White.ToString();
        }

        /// <summary>
        /// The function reads the WarningMessage trait for the scope's current row. It reports true
        /// when IsEmpty says the message is not empty, and a non-string value fails the cast.
        /// </summary>
        private static Func<IMatrixScope, object> GetHasWarningExpression(MatrixProperty matrixProperty)
        {
            return scope =>
            {
                var warning = (string)scope.GetValue(scope.RowKey, matrixProperty.ToTraitType<MatrixTraitType.WarningMessage>());

                return !warning.IsEmpty();
            };
        }

        /// <summary>
        /// Same pattern as the warning flag, but reading the MatrixErrorMessage trait for the
        /// current row.
        /// </summary>
        private static Func<IMatrixScope, object> GetHasErrorExpression(MatrixProperty matrixProperty)
        {
            return scope =>
            {
                var matrixError = (string)scope.GetValue(scope.RowKey, matrixProperty.ToTraitType<MatrixTraitType.MatrixErrorMessage>());

                return !matrixError.IsEmpty();
            };
        }

        /// <summary>
        /// Returns a function that reports false for every scope, so this expression disables no
        /// cell.
        /// </summary>
        private static Func<IMatrixScope, object> GetMatrixDisabled(MatrixProperty matrixProperty)
        {
            return scope => false;
        }

        /// <summary>
        /// Reads the ToolTip trait of the given key through the GetValue overload that takes no row
        /// key, then casts the result to string.
        /// </summary>
        private static Func<IMatrixScope, object> GetToolTipExpression(MatrixProperty matrixProperty)
        {
            return scope => (string)scope.GetValue(matrixProperty.ToTraitType<MatrixTraitType.ToolTip>());
        }
    }
}
