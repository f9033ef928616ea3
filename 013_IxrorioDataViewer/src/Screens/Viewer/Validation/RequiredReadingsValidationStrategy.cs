/*
 * Flags blank readings in columns whose IsRequired trait is true, on rows marked modified only.
 * ValidateReadings builds one rule per column into a fresh rule set, resolving each column caption
 * through a caption resolver created over columnDescriptors, then validates each modified row for
 * the columns whose parent is among the row's owner keys. Each such column gets HasWarning and
 * WarningMessage set on failure and cleared on success, and the row's "Warnings" list gains or
 * loses this strategy's entry. ValidationOrder is 0, one below the min/max strategy.
 */
using System.Linq;
using System.Collections.Generic;

using Meldemex.Core.Commands;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Validations;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Ui.Core.Matrix;


namespace Ixrorio.DataViewer.Screens.Viewer.Validation
{
    public class RequiredReadingsValidationStrategy : IReadingsValidationStrategy
    {
        private readonly IFactory<MatrixRowValidationRuleSet> _ruleSetFactory;
        private readonly IFactory<IDataViewerCaptionResolver> _captionResolverFactory;

        public RequiredReadingsValidationStrategy(IFactory<MatrixRowValidationRuleSet> ruleSetFactory, IFactory<IDataViewerCaptionResolver> captionResolverFactory)
        {
            _ruleSetFactory = ruleSetFactory;
            _captionResolverFactory = captionResolverFactory;
        }

        public int ValidationOrder => 0;

        public void ValidateReadings(MatrixDynamicRow[] matrixDynamicRows, MetaPropertyKey[] columns, IColumnDescriptorModel[] columnDescriptors, int version)
        {
            var facilityDataTableName = version.GetFacilityPipelineTableName();

            var ruleSet = _ruleSetFactory.Create();

            // The resolver is built with the column descriptors set, so header captions come from
            // them.
            var captionResolver = _captionResolverFactory.Create(
                x =>
                x.Set(columnDescriptors)
                );

            var metaPropertyKeys = columns;

            if (!metaPropertyKeys.Any())
            {
                return;
            }

            // The same empty station is passed for every column's lookup key.
            var station = string.Empty;

            foreach (var metaPropertyKey in metaPropertyKeys)
            {
                var isRequiredTraitType = metaPropertyKey.ToMatrixPropertyTraitType<MatrixTraitType.IsRequired>();

                // Resolved once per column and captured by the message lambda, so every failure in
                // that column reports the same caption.
                var caption = captionResolver.GetHeaderCaption(metaPropertyKey.GetColumnDescriptorLookupKey(station));

                ValidationRule<IMatrixRow, object> ruleBuilder = ruleSet.RuleFor(metaPropertyKey.PropertyName);

                ruleBuilder.AddBuildMessage((o, v) => "Value required for: {0}".FormatWith(caption));

                // The IsRequired trait is unboxed as bool, so it must hold a bool; null throws.
                // When required, null, "" and "  " fail while "0" passes; when not required every
                // value passes.
                ruleBuilder.AddValidationCondition((o, v) =>
                {
                    var required = (bool)o[isRequiredTraitType];

                    return required ? v != null && !string.IsNullOrWhiteSpace(v.ToString()) : true;
                });
            }

            foreach (var matrixDynamicRow in matrixDynamicRows)
            {
                // Unmodified rows keep whatever traits and Warnings entry they already have.
                if (!(bool)matrixDynamicRow.Row.GetRowState<DataViewerMatrixRowState.IsModified>())
                {
                    continue; // only validate rows with a row state of modified
                }

                MatrixOwnerKey ownerKey = matrixDynamicRow.Row.RowKey.GetOwnerKeyFor(facilityDataTableName);

                bool hasWarning = false;

                foreach (var metaPropertyKey in metaPropertyKeys)
                {
                    MatrixProperty property = metaPropertyKey.ToMatrixProperty();

                    if (!matrixDynamicRow.Row.RowKey.HasOwnerKeyWithParent(metaPropertyKey.ParentKey.ParentName))
                    {
                        continue;
                    }

                    var validationResult = ruleSet.Validate(ownerKey, property, matrixDynamicRow.Row, matrixDynamicRow.Row[property]);

                    // Unlike the min/max strategy, a pass sets HasWarning false and WarningMessage
                    // null even when a value was already there.
                    if (validationResult.Successful)
                    {
                        matrixDynamicRow.SetPropertyValue(metaPropertyKey.ToMatrixPropertyTraitType<MatrixTraitType.HasWarning>(), false);
                        matrixDynamicRow.SetPropertyValue(metaPropertyKey.ToMatrixPropertyTraitType<MatrixTraitType.WarningMessage>(), null);
                    }
                    else
                    {
                        matrixDynamicRow.SetPropertyValue(metaPropertyKey.ToMatrixPropertyTraitType<MatrixTraitType.HasWarning>(), true);
                        // The messages are stored untrimmed here.
                        matrixDynamicRow.SetPropertyValue(metaPropertyKey.ToMatrixPropertyTraitType<MatrixTraitType.WarningMessage>(), validationResult.ErrorMessages);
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
        /// Same list handling as in the min/max strategy: null starts a new list, another type
        /// throws on the cast, and the entry is added once.
        /// </summary>
        private void AddWarning(MatrixDynamicRow row)
        {
            if (row == null)
            {
                return;
            }

            var val = (List<MatrixRowWarnings>)row?.Row["Warnings"] ?? new List<MatrixRowWarnings>();

            if (!val.Contains(MatrixRowWarnings.RequiredReadingsValidationStrategy))
            {
                val.Add(MatrixRowWarnings.RequiredReadingsValidationStrategy);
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

            if (val.Contains(MatrixRowWarnings.RequiredReadingsValidationStrategy))
            {
                val.Remove(MatrixRowWarnings.RequiredReadingsValidationStrategy);
            }

            row.Row["Warnings"] = val;
        }
    }
}
