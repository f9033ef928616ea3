/*
 * Loads the columns and rows of one data file from a matrix coordinator, runs every validation
 * strategy over the rows, and keeps three row sets. AllMatrixRows is a separate read kept as the
 * baseline for dirty checks. UnfilteredMatrixRows holds the rows that have at least one non-empty
 * value. MatrixRows is the displayed subset. Initialize must run first, because it creates these
 * collections and sets MatrixGridColumns, which validation, ResetRow, IsRowDirty and
 * ApplyMatrixRowFilter all read. Rows are matched by the system id of their facility pipeline
 * owner key, and the table name for that key depends on the facade's version.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Meldemex.Core.Localization;
using Meldemex.Ui.Core.MVVM;
using Caliburn.Micro;
using Ixrorio.DataViewer.Domain;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Screens.Viewer.Validation;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    /// <summary>
    /// Interface for interacting with the current data (row/column) in the mini grid
    /// </summary>
    public interface IMiniGridColumnsInfo
    {
        DataViewerBindableCollection<MatrixDynamicRow> MatrixRows { get; set; }
        MatrixProperty[] MatrixGridColumns { get; set; }
    }

    public interface ISortColumnsInfo
    {
        MatrixProperty[] MatrixGridColumns { get; set; }
    }

    /// <summary>
    /// Holds the rows and columns shown in the readings grid and validates them
    /// </summary>
    public class GridCollaborator : AutoScreen, IGridCollaborator, INotifyPropertyChanged, IAutoInitializable
    {
        private readonly IStrategyChooser<IReadingsValidationStrategy> _strategyChooser;
        private readonly IFieldDataFacade _dataFacade;
        private readonly DataFileContext _dataFileContext;
        private readonly IDataViewerMatrixCoordinator _matrixCoordinator;
        /// <summary>
        /// Cache of the descriptors from the latest GetColumnDescriptors call; it starts as an
        /// empty array.
        /// </summary>
        private IColumnDescriptorModel[] _columnDescriptors = new ColumnDescriptor[0];

        public GridCollaborator(IFactory<IDataViewerMatrixCoordinator> matrixCoordinatorFactory,
            IStrategyChooser<IReadingsValidationStrategy> strategyChooser,
            IFieldDataFacade dataFacade,
            DataFileContext dataFileContext,
            ILocalizedStrings localizedStrings)
        {
            _strategyChooser = strategyChooser;
            _dataFacade = dataFacade;
            _dataFileContext = dataFileContext;
            LocalizedStrings = localizedStrings;
            // The coordinator is given the same file context and facade as this class, so the
            // columns and rows it returns belong to the file being validated here.
            _matrixCoordinator = matrixCoordinatorFactory.Create(x => x.Set<DataFileContext>(dataFileContext).Set<IFieldDataFacade>(dataFacade));
            // The requested row is copied once at construction; later changes to the context do
            // not update it.
            RequestedRowId = dataFileContext.RequestedRow;
        }

        public ILocalizedStrings LocalizedStrings { get; private set; }

        public Guid? RequestedRowId { get; set; }

        public virtual MatrixProperty[] MatrixGridColumns { get; set; }

        public virtual IDataViewerColumnCreatorFactory MatrixColumnFactory { get; set; }

        public virtual MatrixDynamicRow CurrentMatrixGridRow { get; set; }

        public DataViewerBindableCollection<MatrixDynamicRow> MatrixRows { get; set; }

        public DataViewerBindableCollection<MatrixDynamicRow> UnfilteredMatrixRows { get; private set; }

        private DataViewerBindableCollection<MatrixDynamicRow> AllMatrixRows { get; set; }

        public virtual MatrixProperty LeftLockedColumn { get; set; }

        public virtual Dictionary<string, double> ColumnWidthSource { get; set; }

        public virtual bool HasFilteredMatrixRowData
        {
            // A null collection and an empty collection both give false.
            get { return MatrixRows != null && MatrixRows.Any(); }
        }

        public void Initialize()
        {
            // Change notifications are held back while the collections are built, so bindings only
            // see the single MatrixRows notification raised at the end.
            using (SuppressNotifyPropertyChanged())
            {
                AllMatrixRows = new DataViewerBindableCollection<MatrixDynamicRow>();
                UnfilteredMatrixRows = new DataViewerBindableCollection<MatrixDynamicRow>();
                MatrixRows = new DataViewerBindableCollection<MatrixDynamicRow>();
                // Columns must be set before validation, because ValidateReadingsInternal builds
                // its property keys from MatrixGridColumns.
                MatrixGridColumns = _matrixCoordinator.GetColumns();
                var columnDescriptors = GetColumnDescriptors();
                MatrixColumnFactory = _matrixCoordinator.GetColumnCreatorFactory(columnDescriptors);
                // The rows are read into an array once, so validation and the emptiness filter
                // work on the same row instances.
                var rows = _matrixCoordinator.GetRows().ToArray();
                // This pass validates every row, including rows that the emptiness test below
                // later leaves out of the grid.
                ValidateReadingsInternal(rows, columnDescriptors);
                // Read afresh from the frames, as ResetRow does, so edits to the shown rows stay out of it.
                AllMatrixRows.AddRange(_matrixCoordinator.GetRows());

                IEnumerable<MatrixProperty> valueColumns = MatrixGridColumns;
                // Outside the Readings view, six named columns are left out of the emptiness test,
                // so a row whose only values sit in those columns is not shown.
                if (_dataFileContext.ViewRecordType != ViewRecordType.Readings)
                {
                    valueColumns = MatrixGridColumns.Where(c =>
                        c.ToString() != "Facility_Pipeline.Facility_PipelineMilepost.Value" &&
                        c.ToString() != "facility.facmpost.Value" &&
                        c.ToString() != "Facility_Pipeline.PipelineId.Value" &&
                        c.ToString() != "facility.faccomid.Value" &&
                        c.ToString() != "FacilityMaintenance.RepairFoundDate.Value" &&
                        c.ToString() != "facmaint.fmtdate.Value");
                }
                // The column list is built once here, so the Where filter is not run again for
                // every row.
                var valueColumnList = valueColumns.ToList();

                foreach (var row in rows)
                {
                    if (row == null)
                        continue;

                    // A row is kept when any value column holds a non-null value whose string form
                    // passes IsNotEmpty; a row in which every value is null or empty is dropped.
                    if (valueColumnList.Select(c => row.GetPropertyValue(c)).Any(pv => pv != null && pv.ToString().IsNotEmpty()))
                    {
                        UnfilteredMatrixRows.Add(row);
                    }
                }

                // The display starts with the full unfiltered set until ApplyMatrixRowFilter
                // narrows it.
                MatrixRows.AddRange(UnfilteredMatrixRows);
            }

            // A second pass runs after suppression ends; it covers only the displayed rows and
            // fetches fresh descriptors.
            ValidateReadings();
            NotifyOfPropertyChange(() => MatrixRows);
        }

        public IEnumerable<MatrixDynamicRow> GetHistoryRows(Guid facilityId)
        {
            // Returns an empty sequence for any facility id.
            return Enumerable.Empty<MatrixDynamicRow>();
        }

        public void ValidateReadings()
        {
            // Passing null makes ValidateReadingsInternal fetch the column descriptors itself.
            ValidateReadingsInternal(MatrixRows.ToArray(), null);
        }

        private void ValidateReadingsInternal(MatrixDynamicRow[] matrixDynamicRows, IColumnDescriptorModel[] columnDescriptors = null)
        {
            var strategies = _strategyChooser.GetAllStrategies().ToArray();
            var propertyKeys = MatrixGridColumns.Select(c => c.ToMetaPropertyKey()).ToArray();
            if (columnDescriptors == null)
            {
                columnDescriptors = GetColumnDescriptors();
            }

            // Strategies run in ascending ValidationOrder, and OrderBy keeps the chooser's order
            // for equal values. Each strategy receives all the given rows, the property keys in
            // column order, the descriptors and the facade version.
            foreach (var strategy in strategies.OrderBy(x => x.ValidationOrder))
            {
                strategy.ValidateReadings(matrixDynamicRows, propertyKeys, columnDescriptors, _dataFacade.Version);
            }
        }

        private IColumnDescriptorModel[] GetColumnDescriptors()
        {
            // Stores the fresh descriptors in the field and returns that same array.
            return _columnDescriptors = _matrixCoordinator.GetColumnDescriptors();
        }

        public MetaPropertyKey[] MatrixRowGridColumns(MatrixDynamicRow row)
        {
            return _matrixCoordinator.GetMetaPropertyKeysInFrame(row);
        }

        public LineDescriptor[] GetLineDescriptors()
        {
            return _dataFacade.GetLineDescriptors(_dataFileContext);
        }

        public void ResetRow(Guid rowId)
        {
            // The replacement comes from a fresh read of the coordinator, not from AllMatrixRows;
            // if the coordinator returns no rows, nothing changes.
            var rows = _matrixCoordinator.GetRows().ToArray();
            if (!rows.Any())
                return;

            var resetRow = rows.FirstOrDefault(r => GetMatrixRowId(r) == rowId);
            var existingRow = UnfilteredMatrixRows.FirstOrDefault(r => GetMatrixRowId(r) == rowId);

            // The fresh row always replaces the row with the same id in the unfiltered set. In the
            // displayed set it replaces that row only if the current filter is showing it.
            UnfilteredMatrixRows[UnfilteredMatrixRows.IndexOf(existingRow)] = resetRow;
            var displayedIndex = MatrixRows.IndexOf(existingRow);
            if (displayedIndex >= 0)
                MatrixRows[displayedIndex] = resetRow;
            // The collection objects stay the same, so both raise a reset and both properties are
            // notified, which makes bound views re-read the replaced row.
            MatrixRows.BumpCollectionReset();
            UnfilteredMatrixRows.BumpCollectionReset();
            NotifyOfPropertyChange(() => MatrixRows);
            NotifyOfPropertyChange(() => UnfilteredMatrixRows);
        }

        public bool IsRowDirty(Guid rowId)
        {
            // AllMatrixRows is filled only by Initialize, and ResetRow and filtering leave it
            // alone, so it keeps the values as first read.
            var allRows = AllMatrixRows;
            if (!allRows.Any())
                return false;

            var originalRow = allRows.FirstOrDefault(r => GetMatrixRowId(r) == rowId);
            var currentRow = UnfilteredMatrixRows.FirstOrDefault(r => GetMatrixRowId(r) == rowId);
            // A row id that is missing from either set counts as not dirty.
            if (originalRow == null || currentRow == null)
                return false;

            var originalValues = MatrixGridColumns.Select(c => originalRow.GetPropertyValue(c)).ToArray();
            var currentValues = MatrixGridColumns.Select(c => currentRow.GetPropertyValue(c)).ToArray();
            if (originalValues.Length != currentValues.Length)
                return true;

            // Values are compared column by column with object.Equals, and the first difference
            // returns true. For example, boxed 5.0 against 5.0 is equal, while 5.0 against null is
            // a change.
            for (int i = 0; i < originalValues.Length; i++)
            {
                if (!Equals(originalValues[i], currentValues[i]))
                    return true;
            }

            return false;
        }

        public void ApplyMatrixRowFilter(Func<IEnumerable<MatrixDynamicRow>, IEnumerable<MatrixDynamicRow>, IEnumerable<MatrixDynamicRow>> rowFilterFunction,
            IEnumerable<MatrixDynamicRow> dependentRowsToInclude = null)
        {
            // A null filter leaves the displayed rows as they are and raises no notification.
            if (rowFilterFunction == null)
                return;

            using (SuppressNotifyPropertyChanged())
            {
                if (MatrixRows == null)
                {
                    MatrixRows = new DataViewerBindableCollection<MatrixDynamicRow>();
                }

                MatrixRows.Clear();
                // Every filter starts from UnfilteredMatrixRows, so filters replace one another
                // instead of stacking. The dependent rows may be null, and a null result leaves
                // the display empty.
                MatrixRows.AddRange(rowFilterFunction(UnfilteredMatrixRows, dependentRowsToInclude) ?? new MatrixDynamicRow[0], false);
            }

            NotifyOfPropertyChange(() => MatrixRows);
        }

        private Guid? GetMatrixRowId(MatrixDynamicRow row)
        {
            var facilityPipelineTableName = FieldComputerPromptDataExtensions.GetFacilityPipelineTableName(_dataFacade.Version);
            // A null row yields a null id.
            return row?.Row.RowKey.GetOwnerKeyFor(facilityPipelineTableName).Id.SystemId;
        }
    }
}
