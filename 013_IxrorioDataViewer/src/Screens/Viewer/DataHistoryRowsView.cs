/*
 * Shows the inspection history of one facility pipeline: a grid of rows ordered newest first and,
 * when reading-type columns exist, a chart of one selected reading across those rows. Initialize
 * must run first; it builds the columns, reading columns and empty collections from the history
 * coordinator. The first RefreshGrid call loads all rows through the async task processor, drops
 * repeated inspection dates per pipeline and caches the result in _rows; later calls filter that
 * cache directly. Each refresh refills MatrixRows and then rebuilds Readings from them, and after
 * the first load a new SelectedReadingColumn also rebuilds the chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Localization;
using Meldemex.Core.Services;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.MVVM;
using Meldemex.Ui.Core.MVVM.Eventing;
using Caliburn.Micro;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Matrix;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.DataViewer.Screens.Controls.Charts;
using Ixrorio.DataViewer.Screens.Controls.Grid;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public class DataHistoryFileViewModel : AutoScreen, IDoAsyncTasks, IAutoInitializable
    {
        private readonly ICurrentDateTime _currentDateTime;
        private readonly IAsyncTaskProcessor _asyncTaskProcessor;
        private readonly IFactory<IReadOnlyDynaColumnMenuProvider> _menuProviderFactory;
        private readonly IDataViewerHistoryMatrixCoordinator _dataviewerHistoryMatrixCoordinator;

        /// <summary>
        /// Holds the deduplicated rows; it stays null until the first load finishes, and
        /// RefreshGrid checks that to decide whether to load.
        /// </summary>
        private IEnumerable<MatrixDynamicRow> _rows;

        /// <summary>
        /// Key of the inspection date, used for deduplication, ordering and the chart's time axis.
        /// </summary>
        private readonly MetaPropertyKey _inspectionDateTime = new MetaPropertyKey(new MetaParentKey("FacilityInspection"), "FacilityInspectionDate");
        private readonly PropertyObserver<DataHistoryFileViewModel> _propertyObserver;
        private readonly MatrixProperty _inspectionDateTimeMatrixProperty;

        public ILocalizedStrings LocalizedStrings { get; }

        public DataHistoryFileViewModel(IFactory<IDataViewerHistoryMatrixCoordinator> dataviewerHistoryMatrixCoordinatorFactory, IFieldDataFacade dataFacade, DataFileContext dataFileContext, IChartLicenseInitializer chartLicenseInitializer, ICurrentDateTime currentDateTime, ILocalizedStrings localizedStrings, IAsyncTaskProcessor asyncTaskProcessor, IFactory<IReadOnlyDynaColumnMenuProvider> menuProviderFactory)
        {
            LocalizedStrings = localizedStrings;
            _currentDateTime = currentDateTime;
            _asyncTaskProcessor = asyncTaskProcessor;
            _menuProviderFactory = menuProviderFactory;

            chartLicenseInitializer.Initialize();

            // The coordinator is configured with this file's facade and context, so every column
            // and row it returns comes from that data file.
            _dataviewerHistoryMatrixCoordinator = dataviewerHistoryMatrixCoordinatorFactory.Create(config => config.Set<IFieldDataFacade>(dataFacade).Set<DataFileContext>(dataFileContext));

            _inspectionDateTimeMatrixProperty = _inspectionDateTime.ToMatrixProperty();
            _propertyObserver = new PropertyObserver<DataHistoryFileViewModel>(this);
        }

        public virtual bool IsBusy { get; set; }
        public virtual string BusyContent { get; set; }
        public virtual AsyncTaskStatus AsyncTaskStatus { get; set; }
        public virtual MatrixProperty LockedColumn { get; set; }
        public virtual Dictionary<string, double> ColumnWidthSource { get; set; }
        public virtual IReadOnlyDynaColumnMenuProvider MenuProvider { get; private set; }

        public void Initialize()
        {
            MatrixColumnFactory = _dataviewerHistoryMatrixCoordinator.GetColumnCreatorFactory();

            MatrixGridColumns = new DataViewerBindableCollection<MatrixProperty>(_dataviewerHistoryMatrixCoordinator.GetColumns());

            MatrixRows = new DataViewerBindableCollection<MatrixDynamicRow>();

            Readings = new DataViewerBindableCollection<ReadingRecord>();

            // Only descriptors that report a reading type become chart choices; with none,
            // IsGraphVisible is false and the chart pane gets zero width.
            ReadingColumns = new DataViewerBindableCollection<ReadingColumn>(_dataviewerHistoryMatrixCoordinator.GetColumnDescriptors().Where(x => x.IsReadingType()).Select(x => new ReadingColumn(x)).ToArray());

            ColumnWidthSource = _dataviewerHistoryMatrixCoordinator.ColumnWidthSource;

            MenuProvider = _menuProviderFactory.Create();

            // Stays empty until the first load, when SetContent selects the first reading column.
            SelectedReadingColumn = null;
        }

        /// <summary>
        /// Keeps rows in coordinator order but skips a dated row whose inspection date and
        /// FacilityPipeLineId both match a row already kept. For example, three rows for one
        /// pipeline dated d1, d1, d2 keep the first and the third. Rows without the date property
        /// are always kept. Each check scans the kept list, so the cost grows with the square of
        /// the row count.
        /// </summary>
        private IEnumerable<MatrixDynamicRow> SetContentAsync()
        {
            var rows = new List<MatrixDynamicRow>();
            foreach (var row in _dataviewerHistoryMatrixCoordinator.GetRows())
            {
                if (row.Row.Has(_inspectionDateTimeMatrixProperty))
                {
                    var inspectionDate = row.GetPropertyValue(_inspectionDateTimeMatrixProperty);

                    var id = row.Row.GetRowState<DataViewerMatrixRowState.FacilityPipeLineId>();

                    if (rows.Any(x => x.Row.Has(_inspectionDateTimeMatrixProperty) && x.GetPropertyValue(_inspectionDateTimeMatrixProperty).Equals(inspectionDate) && x.Row.GetRowState<DataViewerMatrixRowState.FacilityPipeLineId>() == id))
                    {
                        continue;
                    }
                }
                rows.Add(row);
            }

            return rows;
        }

        private void SetContent(IEnumerable<MatrixDynamicRow> rows, Action refreshGrid)
        {
            _rows = rows;

            // The first reading column becomes the default, and the refreshGrid action run below
            // draws the chart for it.
            SelectedReadingColumn = ReadingColumns.FirstOrDefault();

            // After this, picking another reading column rebuilds the chart from the current
            // MatrixRows.
            _propertyObserver
                .OnChangeOf(x => x.SelectedReadingColumn)
                .Do(o =>
                {
                    PopulateChart();
                });

            // Tells bindings to recompute pane visibility and sizes now that ReadingColumns is
            // known.
            NotifyOfPropertyChange(() => IsGraphVisible);
            NotifyOfPropertyChange(() => MainGridLength);
            NotifyOfPropertyChange(() => ChartGridLength);

            refreshGrid();

        }

        public virtual bool IsGraphVisible => ReadingColumns.Any();

        /// <summary>
        /// With reading columns the grid and the chart each get 0.5*, an even split; without them
        /// the grid takes 1* and the chart 0*.
        /// </summary>
        public virtual System.Windows.GridLength MainGridLength => !IsGraphVisible ? new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) : new System.Windows.GridLength(0.5, System.Windows.GridUnitType.Star);


        private const double Size = 0.5;

        public virtual System.Windows.GridLength ChartGridLength => !IsGraphVisible ? new System.Windows.GridLength(0, System.Windows.GridUnitType.Star) : new System.Windows.GridLength(Size, System.Windows.GridUnitType.Star);

        public virtual DataViewerBindableCollection<ReadingColumn> ReadingColumns { get; set; }

        public virtual ReadingColumn SelectedReadingColumn { get; set; }

        public virtual IDataViewerColumnCreatorFactory MatrixColumnFactory { get; set; }

        public virtual DataViewerBindableCollection<MatrixDynamicRow> MatrixRows { get; set; }

        public virtual DataViewerBindableCollection<MatrixProperty> MatrixGridColumns { get; set; }

        public void RefreshGrid(MatrixDynamicRow row)
        {
            // Cleared first, so a null row leaves both the grid and the chart empty.
            MatrixRows.Clear();

            if (row == null)
            {
                Readings.Clear();
                return;
            }

            // Held as an action so it can run at once or after the first async load has filled
            // _rows.
            Action action = () =>
            {
                var id = row.Row.GetRowState<DataViewerMatrixRowState.FacilityPipeLineId>();

                var rows = _rows.Where(x => x.Row.GetRowState<DataViewerMatrixRowState.FacilityPipeLineId>() == id).ToArray();

                var inspectionDateMatrixProperty = new MatrixProperty(_inspectionDateTime.ParentKey.ParentName, _inspectionDateTime.PropertyName, "Value");

                // The chosen row is pinned at the top, ahead of the sorted history, when it has a
                // non-null inspection date.
                if (row.Row.Has(inspectionDateMatrixProperty) && row.Row.GetValue(inspectionDateMatrixProperty.Parent, inspectionDateMatrixProperty.Property, "Value") != null)
                {
                    MatrixRows.Add(row);
                }

                var now = _currentDateTime.Now();
                // Sorts newest first, and a missing or null date counts as the current time. For
                // example, rows dated day 3, day 1 and one undated row come out as undated, day 3,
                // day 1.
                MatrixRows.AddRange(rows.OrderByDescending(x => Convert.ToDateTime(((!x.Row.Has(inspectionDateMatrixProperty)) ? now : x.Row.GetValue(_inspectionDateTime.ParentKey.ParentName, _inspectionDateTime.PropertyName, "Value")) ?? now)));

                PopulateChart();
            };

            if (_rows == null)
            {
                InitializeRows(action);
            }
            else
            {
                action();
            }
        }

        private void InitializeRows(Action completeAction)
        {
            // The second task receives the first task's rows, so SetContent and the deferred
            // refresh run only after loading has finished, with the loading text shown meanwhile.
            _asyncTaskProcessor.DoAsyncSequential(this, t =>
            {
                t.Task("Getting Rows", SetContentAsync)
                 .Task("Loading Rows", (IEnumerable<MatrixDynamicRow> result) =>
                 {
                     SetContent(result, completeAction);
                 }, true);
            },
            NullAction.DoNothing, LocalizedStrings["loading"]);

        }

        private void PopulateChart()
        {
            // Cleared before the null check, so deselecting the column empties the chart.
            Readings.Clear();

            var columnKey = SelectedReadingColumn?.ColumnKey;
            if (columnKey == null)
            {
                return;
            }

            var readingRecords = new List<ReadingRecord>();

            // Adds one point per grid row in grid order, so the pinned row at the top is charted
            // too.
            for (var i = 0; i < MatrixRows.Count; i++)
            {
                // Convert turns a null reading into 0 and a null date into DateTime.MinValue, so
                // rows without values still give a point.
                var reading = Convert.ToDouble(MatrixRows[i].Row.GetValue(columnKey.ParentKey.ParentName, columnKey.PropertyName, "Value"));
                var inspectionDate = Convert.ToDateTime(MatrixRows[i].Row.GetValue(_inspectionDateTime.ParentKey.ParentName, _inspectionDateTime.PropertyName, "Value"));

                readingRecords.Add(new ReadingRecord(inspectionDate, reading));

            }


            Readings.AddRange(readingRecords);
        }

        private static Guid? FrameGuid(object[] frame)
        {
            Guid result;

            // Reads the first element of the first inner array; a null element or text that does
            // not parse as a Guid gives null.
            return Guid.TryParse((((object[])frame[0])[0] ?? "").ToString(), out result) ? (Guid?)result : null;
        }

        public virtual DataViewerBindableCollection<ReadingRecord> Readings { get; set; }

    }

    /// <summary>
    /// Unchanging chart point that pairs an inspection time with a reading value.
    /// </summary>
    public class ReadingRecord : PropertyChangedBase
    {
        public ReadingRecord(DateTime? inspection, double? reading)
        {
            Inspection = inspection;
            Reading = reading;
        }

        public DateTime? Inspection { get; }
        public double? Reading { get; }

    }

    public class ReadingColumn : PropertyChangedBase
    {
        private bool _isSelected;

        /// <summary>
        /// Both constructors set ColumnKey and ColumnMatrixProperty to describe the same property,
        /// deriving one from the other.
        /// </summary>
        public ReadingColumn(IColumnDescriptorModel column)
        {
            Name = column.Caption;
            ColumnKey = column.MetaPropertyKey;
            ColumnMatrixProperty = column.MetaPropertyKey.ToMatrixProperty();
        }

        public ReadingColumn(MatrixProperty property, string caption)
        {
            Name = caption;
            ColumnKey = property.ToMetaPropertyKey();
            ColumnMatrixProperty = property;
        }

        public MatrixProperty ColumnMatrixProperty { get; }
        public override string ToString()
        {
            return Name;
        }

        public string Name { get; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Raises a change notification only when the value actually changes.
                if (value == _isSelected) return;
                _isSelected = value;
                NotifyOfPropertyChange(() => IsSelected);
            }
        }

        public MetaPropertyKey ColumnKey { get; }
    }
}
