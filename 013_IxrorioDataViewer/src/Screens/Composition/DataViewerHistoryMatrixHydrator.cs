/*
 * Turns raw history rows into read-only matrix rows. Each row array holds entries that are object
 * arrays, with index 1 an id, index 2 the MetaPropertyKey and index 3 the value; index 0 of the
 * row is also read as the frame, giving its id at 0 and facility pipeline id at 4. Hydrate builds
 * each row's key from the columns' distinct parent names and sets the row states, including the
 * FrameDataKey from SetRowStates. It then fills every column cell and its traits while listeners
 * and notifications are suppressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Core.Matrix;
using Ixrorio.Core.Scope;
using Meldemex.Core.Primitives;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Screens.Viewer;
using PropertyTemplateContext = Ixrorio.Core.Primitives.PropertyTemplateContext;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Meldemex.Core.Collections;

namespace Ixrorio.DataViewer.Screens.Composition {
    public class DataViewerHistoryMatrixHydrator : IDataViewerHistoryMatrixHydrator {
        private readonly IFieldDataFacade _dataFacade;
        private readonly IColumnDescriptorProviderModel _cdpm;
        private readonly IPropertyTemplateContextExpressionScopeFactory _scopeFactory;
        public DataViewerHistoryMatrixHydrator(IFieldDataFacade dataFacade, IColumnDescriptorProviderModel cdpm, IPropertyTemplateContextExpressionScopeFactory scopeFactory) {
            _dataFacade = dataFacade;
            _cdpm = cdpm;
            _scopeFactory = scopeFactory;
        }

        /// <summary>
        /// Adds one row per element of rows to the given matrix and returns that same matrix. Each
        /// row needs at least one element, since index 0 is read for the frame fields.
        /// </summary>
        public IMatrix Hydrate(IMatrix matrix, MetaPropertyKey[] columns, object[][] rows) {
            for (var i = 0; i < rows.Length; i++) {
                var matrixRowOwners = rows[i];
                var frameIdOffset = FrameGuid(matrixRowOwners);
                var facilityPipelineIdOffset = FacilityPipelineId(matrixRowOwners);

                var matrixRowKey = new MatrixRowKey(GetMatrixOwnerKeys(columns, frameIdOffset));

                var matrixRow = matrix.CreateRow(matrixRowKey, false);
                using (matrixRow.SuppressEventListenersAndNotifications()) {
                    matrixRow.SetRowState(new DataViewerMatrixRowState.IsReadOnly(true));
                    matrixRow.SetRowState(new DataViewerMatrixRowState.FacilityPipeLineId(facilityPipelineIdOffset));
                    SetRowStates(matrixRow, matrixRowOwners);
                    foreach (var mpk in columns) {
                        var mp = mpk.ToMatrixProperty();
                        // SingleOrDefault throws if two entries match the column's key and gives
                        // null when none does; null entries are skipped before the cast.
                        var matrixRowOwner = matrixRowOwners.SingleOrDefault(x => x != null && (MetaPropertyKey)((object[])x)[2] == mpk) as object[]; // extra safeguard
                        // A missing entry gives an empty string, and ValueNotApplicable on the
                        // next line is true in exactly that case.
                        matrixRow[mp] = matrixRowOwner == null ? "" : matrixRowOwner[3];
                        matrixRow[mp.ToTraitType<MatrixTraitType.ValueNotApplicable>()] = matrixRowOwner == null;
                        matrixRow[mp.ToTraitType<MatrixTraitType.IsMultipleValue>()] = false;
                        matrixRow[mp.ToTraitType<MatrixTraitType.HasWarning>()] = false;
                        matrixRow[mp.ToTraitType<MatrixTraitType.WarningMessage>()] = null;
                        matrixRow[mp.ToTraitType<MatrixTraitType.IsReadOnly>()] = Ui.Core.Matrix.MatrixTraitType.IsReadOnly.True;
                        matrixRow[mp.ToTraitType<MatrixTraitType.IsRequired>()] = false;
                        matrixRow[mp.ToTraitType<MatrixTraitType.MatrixDisabled>()] = true;
                        // A scope is built only for cells that have an entry; the owner id is
                        // looked up in the row key built from the columns' parent names.
                        if (matrixRowOwner != null) {
                            var matrixScope = new MatrixScope();
                            var expressionScope = _scopeFactory.Build(PropertyTemplateContext.Frame, null, OutputMedium.Screen);
                            var propertyTemplateOwner = matrixRowKey.GetOwnerKeyFor(mp.Parent).Id;
                            matrixScope.Init(expressionScope, matrix, propertyTemplateOwner, matrixRowKey, mp, true);
                        }

                    }
                }
            }
            return matrix;
        }

        public IMatrix HydrateWithSorts(IMatrix matrix, MetaPropertyKey[] columns, object[][] rows, TwoDimHashtable<string, Guid, int> sorts) {
            return Hydrate(matrix, columns, rows);
        }

        /// <summary>
        /// Gives null when the frame entry is null or index 4 is null or does not parse as a Guid.
        /// </summary>
        private static Guid? FacilityPipelineId(object[] frame) {
            var frameOffset = (object[])frame[0];
            if (frameOffset == null)
                return null;

            Guid result;
            if (Guid.TryParse((frameOffset[4] ?? "").ToString(), out result))
                return result;

            return null;
        }

        /// <summary>
        /// Same as FacilityPipelineId but reads index 0; a null here makes every owner key in the
        /// row transient.
        /// </summary>
        private static Guid? FrameGuid(object[] frame) {
            var frameOffset = (object[])frame[0];
            if (frameOffset == null)
                return null;

            Guid result;
            if (Guid.TryParse((frameOffset[0] ?? "").ToString(), out result))
                return result;

            return null;
        }

        /// <summary>
        /// Example: column parents A, A and B, with table name T and a frame id, give [T(frameId),
        /// A(transient), B(transient)]. Without a frame id they give [A(transient), B(transient)].
        /// T comes first even when no column names it, and is never added twice.
        /// </summary>
        private MatrixOwnerKey[] GetMatrixOwnerKeys(IEnumerable<MetaPropertyKey> columns, Guid? frameId = null) {
            // extract all the unique property template owner keys from the column set
            var propertyTemplateOwnerKeyNames = columns.Select(x => x.ParentKey.ParentName).Distinct().ToArray();

            if (frameId == null)
                return propertyTemplateOwnerKeyNames.Select(p => new MatrixOwnerKey(p, IdPair.NewTransient())).ToArray();

            var parentKeyName = _dataFacade.Version.GetFacilityPipelineTableName();
            // The only special handling on the client-side is for the Frame.  These three lines prefetch
            // the record_id which is in the hlog.  This is needed so the source id of the consumable or equipment
            // can be derived later.
            var matrixOwnerKeys = new List<MatrixOwnerKey> {new MatrixOwnerKey(parentKeyName, new IdPair(frameId))};
            matrixOwnerKeys.AddRange(propertyTemplateOwnerKeyNames
                .Where(p => p != parentKeyName)
                .Select(p => new MatrixOwnerKey(p, IdPair.NewTransient())));

            return matrixOwnerKeys.ToArray();
        }

        /// <summary>
        /// Each call replaces the row's edit collector and validator with new ones. The
        /// FrameDataKey gets one SetKey per entry with a non-null key; Guid.Parse throws if the id
        /// at index 1 is not a Guid.
        /// </summary>
        private static void SetRowStates(IMatrixRow matrixRow, object[] row) {
            // set and reset the edit collector for this row
            matrixRow.SetRowState(new DataViewerMatrixEditCollector());
            matrixRow.SetRowState(new DataViewerMatrixRowValidator());

            var fdk = new FrameDataKey();

            foreach (var column in row) {
                if (column == null)
                    continue;
                var cell = (MetaPropertyKey)((object[])column)[2];
                if (cell == null)
                    continue;

                fdk.SetKey(cell.ParentKey.ParentName, cell.PropertyName, Guid.Parse(((object[])column)[1].ToString()));
            }
            matrixRow.SetRowState(fdk);
        }

        /// <summary>
        /// Every Y, N, y and n is removed first, so "12.5Y" gives 12.5. Input made only of those
        /// letters becomes empty and makes decimal.Parse throw.
        /// </summary>
        private static decimal? parseDecimal(string expresion) {
            if (string.IsNullOrEmpty(expresion)) {
                return null;
            }
            expresion = expresion.Replace("Y", string.Empty).Replace("N", string.Empty).Replace("y", string.Empty).Replace("n", string.Empty);

            // Exponent form is parsed only when "e+" is present. Float allows a sign and decimal
            // point in the mantissa, so "1.5e+3" parses to 1500.
            if (expresion.ToLower().Contains("e+"))
                return decimal.Parse(expresion, System.Globalization.NumberStyles.Float);
            // The default Number style applies here, so forms like "1e-3" throw a FormatException.
            return decimal.Parse(expresion);
        }
    }
}
