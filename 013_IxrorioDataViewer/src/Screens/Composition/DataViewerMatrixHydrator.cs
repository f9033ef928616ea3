/*
 * Fills a matrix from raw frame rows. Each row is an array of cells, and each cell is an object
 * array holding a cell Guid at index 1, a column key at index 2 and a value at index 3. The first
 * cell also carries the frame Guid at index 0 and a facility pipeline id at index 4. For each row
 * a matrix row is created under owner keys built from the columns' parent names, row states are
 * set from the data facade, and each column gets its value plus default trait flags. Columns that
 * have a cell then get disabled, required and range traits, with the required and range lookups
 * cached per column for the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Ui.Core.Matrix;
using Ixrorio.Core.Scope;
using Meldemex.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Composition {
    public class DataViewerMatrixHydrator : IDataViewerMatrixHydrator, IMatrixHydrator {
        private readonly IFieldDataFacade _dataFacade;
        private readonly IColumnDescriptorProviderModel _cdpm;
        private readonly IPropertyTemplateContextExpressionScopeFactory _scopeFactory;

        public DataViewerMatrixHydrator(IFieldDataFacade dataFacade, IColumnDescriptorProviderModel cdpm, IPropertyTemplateContextExpressionScopeFactory scopeFactory) {
            _dataFacade = dataFacade;
            _cdpm = cdpm;
            _scopeFactory = scopeFactory;
        }

        /// <summary>
        /// The matrix passed in is filled in place and returned.
        /// </summary>
        public IMatrix Hydrate(IMatrix matrix, MetaPropertyKey[] columns, object[][] rows)
        {
           string guid = string.Empty;

           // Both caches are keyed by column and live for one call only. The first row with a cell
           // for a column decides that column's required flag and range for every later row.
           Dictionary<MetaPropertyKey, bool> requiredFieldSettings = new Dictionary<MetaPropertyKey, bool>();
            Dictionary<MetaPropertyKey, string> rangeValueSettings = new Dictionary<MetaPropertyKey, string>();
            for (var rowIdx = 0; rowIdx < rows.Length; rowIdx++) {
                var row = rows[rowIdx];
                var guidOption = FrameGuid(row);

                var facilityPipelineIdOption = FacilityPipelineId(row);
                var rowKey = new MatrixRowKey(GetMatrixOwnerKeys(columns, guidOption));
                var matrixRow = matrix.CreateRow(rowKey, false);

                // Change notifications are held back while the row is filled and are restored when
                // the using block ends, so listeners do not fire on each cell write.
                using (matrixRow.SuppressEventListenersAndNotifications()) {
                    // A row counts as having a value only when its frame Guid parsed and the
                    // facade returns a non-blank modified date. For example, a row with no frame
                    // Guid gives hasValue false, and the next state then marks the whole row
                    // read-only.
                    var hasValue = guidOption.HasValue && !string.IsNullOrWhiteSpace(_dataFacade.ModifiedDate(guidOption.Value));
                    var readingsModified = guidOption.HasValue && _dataFacade.IsReadingsModified(guidOption.Value);
                    var maintenanceModified = guidOption.HasValue && _dataFacade.IsMaintenanceModified(guidOption.Value);
                    matrixRow.SetRowState(new DataViewerMatrixRowState.IsModified(hasValue,readingsModified,maintenanceModified));
                    matrixRow.SetRowState(new DataViewerMatrixRowState.IsReadOnly(!hasValue));
                    matrixRow.SetRowState(new DataViewerMatrixRowState.FacilityPipeLineId(facilityPipelineIdOption));

                    SetRowStates(matrixRow, row);

                    foreach (var mpk in columns) {
                        var mp = mpk.ToMatrixProperty();
                        // SingleOrDefault returns null when no cell carries this column key and
                        // throws when two cells do.
                        var cell = (row.SingleOrDefault(x => (MetaPropertyKey)((object[])x)[2] == mpk) as object[]);
                        // Defaults are written before the null check so that a missing cell still
                        // has a full set of traits. A missing cell gets an empty value and
                        // ValueNotApplicable true, which the cell template shows as a greyed,
                        // hidden cell.
                        matrixRow[mp] = cell == null ? "" : cell[3];
                        matrixRow[mp.ToTraitType<MatrixTraitType.ValueNotApplicable>()] = cell == null;
                        matrixRow[mp.ToTraitType<MatrixTraitType.IsMultipleValue>()] = false;
                        matrixRow[mp.ToTraitType<MatrixTraitType.HasWarning>()] = false;
                        matrixRow[mp.ToTraitType<MatrixTraitType.WarningMessage>()] = null;
                        matrixRow[mp.ToTraitType<MatrixTraitType.IsReadOnly>()] = MatrixTraitType.IsReadOnly.True;
                        matrixRow[mp.ToTraitType<MatrixTraitType.IsRequired>()] = false;
                        matrixRow[mp.ToTraitType<MatrixTraitType.MatrixDisabled>()] = false;

                        if (cell == null) continue;

                        // Guid.Parse throws FormatException when index 1 does not hold Guid text.
                        var cellGuid = Guid.Parse(cell[1].ToString());

                        var matrixScope = new MatrixScope();
                        var ctx = _scopeFactory.Build(PropertyTemplateContext.DataViewer, null, OutputMedium.Screen);

                        var matrixId = matrix;
                        // When the property's parent is the facility pipeline table, the owner id
                        // here is the pair built from the frame Guid. For any other parent it is a
                        // transient id.
                        var ownerKey = rowKey.GetOwnerKeyFor(mp.Parent).Id;
                        var matrixKey = rowKey;
                        var matrixProp = mp;
                        matrixScope.Init(ctx, matrixId, ownerKey, matrixKey, matrixProp, true);

                        // MatrixDisabled is the inverse of the column descriptor's user-enabled
                        // expression, evaluated in this cell's scope.
                        matrixRow[mp.ToTraitType<MatrixTraitType.MatrixDisabled>()] = !_cdpm.GetColumnDescriptor(mpk.GetColumnDescriptorLookupKey(guid)).InvokeUserEnabledExpression(matrixScope);

                        if (!requiredFieldSettings.ContainsKey(mpk)) {
                            // The flag is true only when the facade returns exactly "Y". For
                            // example, "y", "N" or blank all give false.
                            requiredFieldSettings.Add(mpk, !string.IsNullOrWhiteSpace(_dataFacade.IsRequiredField(cellGuid)) && (_dataFacade.IsRequiredField(cellGuid) == "Y"));
                        }
                        matrixRow[mp.ToTraitType<MatrixTraitType.IsRequired>()] = requiredFieldSettings[mpk];

                       if (!rangeValueSettings.ContainsKey(mpk)) {
                            rangeValueSettings.Add(mpk,_dataFacade.MinMaxRangeValues(cellGuid));
                        }

                        // The range text is read as comma-separated min and max values. For
                        // example, "0,100" sets min 0 and max 100. Blank text leaves both range
                        // traits unset.
                        if (!string.IsNullOrWhiteSpace(rangeValueSettings[mpk])) {
                            matrixRow[mp.ToTraitType<MatrixTraitType.RangeCheckingMinValue>()] = parseDecimal(rangeValueSettings[mpk].Split(',')[0]);
                            matrixRow[mp.ToTraitType<MatrixTraitType.RangeCheckingMaxValue>()] = parseDecimal(rangeValueSettings[mpk].Split(',')[1]);
                        }
                    }
                }
            }

            return matrix;
        }

        public IMatrix HydrateWithSorts(IMatrix matrix, MetaPropertyKey[] columns, object[][] rows, TwoDimHashtable<string,Guid,int> sorts) {
            return Hydrate(matrix,columns,rows);
        }

        /// <summary>
        /// The pipeline id is read from index 4 of the first cell. A null first cell, or text that
        /// is not a Guid, gives null.
        /// </summary>
        private static Guid? FacilityPipelineId(object[] frame) {
            var row = (object[])frame[0];
            if (row == null) return default(Guid?);
            return Guid.TryParse((row[4] ?? "").ToString(), out Guid result) ? result : default(Guid?);
        }

        /// <summary>
        /// The frame Guid is read from index 0 of the first cell, with the same null handling as
        /// the pipeline id.
        /// </summary>
        private static Guid? FrameGuid(object[] frame) {
            var row = (object[])frame[0];
            if (row == null) return default(Guid?);
            return Guid.TryParse((row[0] ?? "").ToString(), out Guid result) ? result : default(Guid?);
        }

        /// <summary>
        /// For example, say the parents are A, B, A and the table name is A. With a frame id the
        /// result is [A(frameId), B(transient)]. Without one it is [A(transient), B(transient)]. If
        /// the table name were C, the result would be [C(frameId), A, B], with C always placed
        /// first.
        /// </summary>
        private MatrixOwnerKey[] GetMatrixOwnerKeys(IEnumerable<MetaPropertyKey> columns, Guid? frameId = default(Guid?)) {
            var parentKeyNames = columns.Select(x => x.ParentKey.ParentName).Distinct().ToArray();
            if (frameId.HasValue == false) return parentKeyNames.Select(p => new MatrixOwnerKey(p, IdPair.NewTransient())).ToArray();
            var parentKeyName = _dataFacade.Version.GetFacilityPipelineTableName();
            var list = new List<MatrixOwnerKey>(new[]{new MatrixOwnerKey(parentKeyName, new IdPair(frameId, null)) });
            list.AddRange(parentKeyNames.Where(p => p != parentKeyName).Select(p => new MatrixOwnerKey(p, IdPair.NewTransient())));
            return list.ToArray();
        }

        /// <summary>
        /// Gives each row its own edit collector and validator, plus a frame key that maps each
        /// (parent name, property name) pair to that cell's Guid.
        /// </summary>
        private static void SetRowStates(IMatrixRow matrixRow, object[] row) {
            matrixRow.SetRowState(new DataViewerMatrixEditCollector());
            matrixRow.SetRowState(new DataViewerMatrixRowValidator());

            var frameKey = new FrameDataKey();

            foreach (var item in row) {
                // Cells whose index 2 is not a MetaPropertyKey are skipped; for the others, index
                // 1 must hold a Guid or Guid text or the parse throws.
                if (!(((object[])item)[2] is MetaPropertyKey mpk)) continue;
                frameKey.SetKey(mpk.ParentKey.ParentName, mpk.PropertyName, Guid.Parse(((object[])item)[1].ToString()));
            }

            matrixRow.SetRowState(frameKey);
        }

        /// <summary>
        /// Y and N letters of either case are stripped before parsing. For example, "Y12.5" becomes
        /// "12.5" and parses to 12.5. Null or empty input gives null.
        /// </summary>
        private static decimal? parseDecimal(string expresion)
        {
            if(string.IsNullOrEmpty(expresion))
            {
                return null;
            }
            expresion = expresion.Replace("Y", string.Empty).Replace("N", string.Empty).Replace("y", string.Empty).Replace("n", string.Empty);
            // Exponent notation such as "1.5e+3" parses to 1500. Float allows a sign and decimal
            // point but no thousands separator, and parsing uses the current culture.
            return expresion.ToLower().Contains("e+") ?
                decimal.Parse(expresion, System.Globalization.NumberStyles.Float) :
                decimal.Parse(expresion);
        }
    }

}
