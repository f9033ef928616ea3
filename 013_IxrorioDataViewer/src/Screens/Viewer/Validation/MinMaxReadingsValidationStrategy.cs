/*
 * Checks each reading against an inclusive minimum and maximum stored as trait values on the same
 * row. ValidateReadings adds one rule per column to a fresh rule set, then validates every row
 * column by column, skipping columns whose parent is not among the row's owner keys. A failing
 * column gets HasWarning true and the messages as WarningMessage; a passing column's traits are
 * left as they are. The row's "Warnings" list then gains or loses this strategy's entry.
 * ValidationOrder is 1, while the required-readings strategy reports 0.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Ui.Core.Matrix;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Validations;

namespace Ixrorio.DataViewer.Screens.Viewer.Validation
{
    public class MinMaxReadingsValidationStrategy : IReadingsValidationStrategy
    {
        private readonly IFactory<MatrixRowValidationRuleSet> _ruleSetFactory;

        public MinMaxReadingsValidationStrategy(IFactory<MatrixRowValidationRuleSet> ruleSetFactory)
        {
            _ruleSetFactory = ruleSetFactory;
        }



        public int ValidationOrder => 1;

        public void ValidateReadings(MatrixDynamicRow[] matrixDynamicRows, MetaPropertyKey[] columns, IColumnDescriptorModel[] columnDescriptors, int version)
        {
            var facilityDataTableName = version.GetFacilityPipelineTableName();

            // A new rule set per call keeps rules from earlier calls from piling up.
            var ruleSet = _ruleSetFactory.Create();

            var metaPropertyKeys = columns;

            // With no columns, rows are left untouched, including their Warnings entries.
            if(!metaPropertyKeys.Any())
            {
                return;
            }

            foreach (var metaPropertyKey in metaPropertyKeys)
            {
                var minTraitType = metaPropertyKey.ToMatrixPropertyTraitType<MatrixTraitType.RangeCheckingMinValue>();
                var maxTraitType = metaPropertyKey.ToMatrixPropertyTraitType<MatrixTraitType.RangeCheckingMaxValue>();

                ValidationRule<IMatrixRow, object> ruleBuilder = ruleSet.RuleFor(metaPropertyKey.PropertyName);

                ruleBuilder.AddBuildMessage((o, v) =>
                {
                    object minValue = o[minTraitType];
                    object maxValue = o[maxTraitType];

                    // Example: 12 against 0 and 10 gives "range failure: 12 outside of 0 to 10".
                    return "range failure: {0} outside of {1} to {2}".FormatWith(v, minValue, maxValue);
                });

                // A null value, or a missing minimum or maximum, passes. The bounds are unboxed as
                // decimal?, so they must be stored as decimal or null; any other boxed type throws
                // InvalidCastException. The value is parsed from its text in the current culture:
                // with 0 to 10, "10" passes, "10.5" and "abc" fail.
                ruleBuilder.AddValidationCondition((o, v) =>
                {
                    if (v == null)
                    {
                        return true;
                    }

                    var minValue = (decimal?)o[minTraitType];
                    var maxValue = (decimal?)o[maxTraitType];

                    if (!minValue.HasValue ||
                        !maxValue.HasValue)
                    {
                       return true;
                    }


                   decimal decimalVal;
                    if (!decimal.TryParse(v.ToString(), out decimalVal))
                    {
                        return false;
                    }

                    return decimalVal >= minValue && decimalVal <= maxValue;
                });
            }

            foreach (var matrixDynamicRow in matrixDynamicRows)
            {
                MatrixOwnerKey ownerKey = matrixDynamicRow.Row.RowKey.GetOwnerKeyFor(facilityDataTableName);
                var hasWarning = false;

                foreach (var metaPropertyKey in metaPropertyKeys)
                {
                    MatrixProperty property = metaPropertyKey.ToMatrixProperty();

                    // Columns of another parent are skipped, so they keep their traits and do not
                    // count toward hasWarning.
                    if (!matrixDynamicRow.Row.RowKey.HasOwnerKeyWithParent(metaPropertyKey.ParentKey.ParentName))
                    {
                        continue;
                    }

                    var validationResult = ruleSet.Validate(ownerKey, property, matrixDynamicRow.Row, matrixDynamicRow.Row[property]);

                    if (!validationResult.Successful)
                    {
                        matrixDynamicRow.SetPropertyValue(metaPropertyKey.ToMatrixPropertyTraitType<MatrixTraitType.HasWarning>(), true);
                        // Trailing line breaks are trimmed from the joined messages before
                        // storing.
                        matrixDynamicRow.SetPropertyValue(metaPropertyKey.ToMatrixPropertyTraitType<MatrixTraitType.WarningMessage>(), validationResult.ErrorMessages.TrimEnd('\n', '\r'));
                        
                        hasWarning = true;
                    }
                }

                if (hasWarning)
                {
                    AddWarning(matrixDynamicRow);
                }
                else
                {
                    RemoveWarning(matrixDynamicRow);
                }
            }
        }

        /// <summary>
        /// A null Warnings value starts a new list; an existing one is cast directly, so a value of
        /// another type throws InvalidCastException. The Contains check keeps the entry single, and
        /// writing back stores a newly made list.
        /// </summary>
        private void AddWarning(MatrixDynamicRow row)
        {
            if (row == null)
            {
                return;
            }

            var val = (List <MatrixRowWarnings>)row?.Row["Warnings"] ?? new List<MatrixRowWarnings>();

            if (!val.Contains(MatrixRowWarnings.MinMaxReadingsValidationStrategy))
            {
                val.Add(MatrixRowWarnings.MinMaxReadingsValidationStrategy);
            }

            row.Row["Warnings"] = val;
        }

        /// <summary>
        /// Does nothing when Warnings is null; a value of another type is replaced by an empty
        /// list.
        /// </summary>
        private void RemoveWarning(MatrixDynamicRow row)
        {
            if (row?.Row["Warnings"] == null)
            {
                return;
            }

            var val = row?.Row["Warnings"] as List<MatrixRowWarnings> ?? new List<MatrixRowWarnings>();

            if (val.Contains(MatrixRowWarnings.MinMaxReadingsValidationStrategy))
            {
                val.Remove(MatrixRowWarnings.MinMaxReadingsValidationStrategy);
            }

            row.Row["Warnings"] = val;
        }
    }
}
