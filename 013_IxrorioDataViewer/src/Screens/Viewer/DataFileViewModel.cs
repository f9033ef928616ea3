/*
 * Backs a viewer screen for one data file by copying the columns and rows of a main grid
 * collaborator into bindable collections. It also builds child grid collaborators on demand, one
 * for each sub-facility type under the file's facility, and caches them in
 * ChildGridCollaboratorsMap by parent row id. Initialize must run first: it creates the
 * collections and then loads content asynchronously, running SetContent and then OnRowsChanged.
 * After that, a change of SelectedMatrixRow makes LoadMiniGrids show the selected row's children.
 * FilterMatrixRows passes GetFilteredMatrixRows as a callback to every collaborator, so a parent
 * row with matching children stays visible even when the parent itself does not match.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Threading;
using Meldemex.Core.Container;
using Meldemex.Core.Localization;
using Meldemex.Ui.Core.App;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.MVVM;
using Meldemex.Ui.Core.MVVM.Eventing;
using Caliburn.Micro;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.DataViewer.Screens.Controls.Grid;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public class DataFileViewModel : AutoScreen, IDoAsyncTasks, IAutoInitializable
    {
        /// <summary>
        /// Holds the subscriptions set up in the constructor, so it must live as long as the view
        /// model.
        /// </summary>
        private readonly PropertyObserver<DataFileViewModel> _propertyObserver;

        private readonly IFactory<IGridCollaborator> _gridCollaboratorFactory;
        private readonly IFieldDataFacade _dataFacade;
        private readonly IColumnDescriptorProviderModel _cdpm;
        private readonly IFactory<EditViewModel> _vmEditFactory;
        private readonly IDispatcher _dispatcher;
        private readonly IFactory<IReadOnlyDynaColumnMenuProvider> _menuProviderFactory;
        private readonly DataFileContext _dataFileContext;
        /// <summary>
        /// Star weight given to both the main grid and the mini grid while child grids are shown,
        /// which splits the space evenly.
        /// </summary>
        private const double Size = 0.5;

        /// <summary>
        /// Read again from the facade's current Version on every access, so the key always follows
        /// that version.
        /// </summary>
        private MatrixProperty FacilityMaintenanceRepairCorrectedDateTimeProperty
        {
            get { return _dataFacade.Version.GetFacilityMaintenanceRepairCorrectedDateTimeMetaPropertyKey().ToMatrixProperty(); }
        }

        private MatrixProperty FacilityMaintenanceRepairInitiatedDateTimeProperty
        {
            get { return _dataFacade.Version.GetFacilityMaintenanceRepairInitiatedDateTimeMetaPropertyKey().ToMatrixProperty(); }
        }

        /// <summary>
        /// The constructor's observer sets IsMaintenance to the opposite of IsReadings whenever
        /// IsReadings changes. Setting IsMaintenance directly does not update IsReadings. The
        /// Surveyed and Unsurveyed filters use both flags.
        /// </summary>
        public virtual bool IsReadings { get; set; }
        public virtual bool IsMaintenance { get; set; }

        public DataFileViewModel(
            IFactory<IGridCollaborator> gridCollaboratorFactory,
            IFieldDataFacade dataFacade,
            IColumnDescriptorProviderModel cdpm,
            DataFileContext dataFileContext,
            IFactory<EditViewModel> vmEditFactory,
            IDispatcher dispatcher,
            IWindowManager windowManager,
            ILocalizedStrings localizedStrings,
            IAsyncTaskProcessor asyncTaskProcessor,
            IFactory<IReadOnlyDynaColumnMenuProvider> menuProviderFactory)
        {
            // The main collaborator is built from the same facade and context that the fields keep
            // below, so child collaborators built later share that facade.
            GridCollaborator = gridCollaboratorFactory.Create(
                x => x.Set<IFieldDataFacade>(dataFacade).Set(dataFileContext));
            // Keyed by parent row id. A null value means the facility has no sub-facility types,
            // which tells lookups not to rebuild the entry.
            ChildGridCollaboratorsMap =
                new ConcurrentDictionary<Guid, DataViewerBindableCollection<IGridCollaborator>>();
            _gridCollaboratorFactory = gridCollaboratorFactory;
            _dataFacade = dataFacade;
            _cdpm = cdpm;
            _dataFileContext = dataFileContext;
            _vmEditFactory = vmEditFactory;
            _dispatcher = dispatcher;
            _menuProviderFactory = menuProviderFactory;
            EditAction = EditCommand;
            WindowManager = windowManager;
            LocalizedStrings = localizedStrings;
            AsyncTaskProcessor = asyncTaskProcessor;
            _propertyObserver = new PropertyObserver<DataFileViewModel>(this);
            // Each new selection rebuilds the mini grids; LoadMiniGrids itself returns early in
            // Maintenance view.
            _propertyObserver.OnChangeOf(x => x.SelectedMatrixRow)
                .Do(vm => LoadMiniGrids());
            // Keeps the two mode flags opposite so that exactly one clause of the Surveyed and
            // Unsurveyed filters applies.
            _propertyObserver.OnChangeOf(x => x.IsReadings).Do(vm => IsMaintenance = !IsReadings);
        }

        public virtual string SelectedSortName { get; set; }

        /// <summary>
        /// A null or empty sort name counts as no sort.
        /// </summary>
        public virtual bool HasSort
        {
            get { return !string.IsNullOrEmpty(SelectedSortName); }
        }

        public IWindowManager WindowManager { get; set; }

        public virtual IGridCollaborator GridCollaborator { get; private set; }

        public ILocalizedStrings LocalizedStrings { get; set; }

        public IAsyncTaskProcessor AsyncTaskProcessor { get; set; }

        public virtual string BusyContent { get; set; }

        public virtual bool IsBusy { get; set; }

        public virtual bool HasChanges { get; set; }

        public virtual AsyncTaskStatus AsyncTaskStatus { get; set; }

        public virtual MatrixDynamicRow SelectedMatrixRow { get; set; }

        public virtual MatrixProperty SelectedMatrixColumn { get; set; }

        public virtual IDataViewerColumnCreatorFactory MatrixColumnFactory { get; set; }

        public virtual DataViewerBindableCollection<MatrixProperty> MatrixGridColumns { get; set; }

        public virtual Dictionary<string, double> ColumnWidthSource { get; set; }

        public DataViewerBindableCollection<MatrixDynamicRow> MatrixRows { get; set; }

        public DataViewerBindableCollection<MatrixDynamicRow> FilteredMatrixRows { get; set; }

        public ConcurrentDictionary<Guid, DataViewerBindableCollection<IGridCollaborator>>
            ChildGridCollaboratorsMap { get; set; }

        public DataViewerBindableCollection<IGridCollaborator> SelectedChildGridCollaborators { get; set; }

        public virtual FieldDataRowStateGroup GroupSelection { get; set; }

        public virtual Action EditAction { get; set; }
        public virtual Action EditChildAction { get; set; }

        /// <summary>
        /// Needs OnCreation to have created SelectedChildGridCollaborators. The work is marshalled
        /// to the UI thread because that collection is bound to the view.
        /// </summary>
        public void LoadMiniGrids()
        {
            if (_dataFileContext.ViewRecordType == ViewRecordType.Maintenance) return;

            Execute.OnUIThread(
                () =>
                {
                    // Notifications are held back while the list is cleared and refilled. A single
                    // reset is raised afterwards, so the view redraws once.
                    using (SuppressNotifyPropertyChanged())
                    {
                        SelectedChildGridCollaborators.Clear();
                        if (SelectedMatrixRowId != null)
                        {
                            // A null result (no rowId) becomes an empty list. The child grid area
                            // then collapses through the grid lengths raised below.
                            var gridCollaboratorsToAdd =
                                (GetChildGridCollaborators(SelectedMatrixRowId)
                                 ?? Enumerable.Empty<IGridCollaborator>()).ToList();

                            if (gridCollaboratorsToAdd.Any())
                                SelectedChildGridCollaborators.AddRange(gridCollaboratorsToAdd, false);

                            LoadedChildGridsParentMatrixRowId = SelectedMatrixRowId;
                        }
                    }

                    // This reset and the two grid length notifications run outside the suppression
                    // block so the view sees the final child count.
                    SelectedChildGridCollaborators.BumpCollectionReset();
                    NotifyOfPropertyChange(() => MainGridLength);
                    NotifyOfPropertyChange(() => MiniGridGridLength);
                });
        }

        public virtual Guid? LoadedChildGridsParentMatrixRowId { get; set; }

        /// <summary>
        /// Gets the parent row's id from its owner key for the facility pipeline table. Only a null
        /// row gives null. A row whose SystemId is missing gives Guid.Empty through
        /// GetValueOrDefault.
        /// </summary>
        private Guid? GetMatrixRowId(MatrixDynamicRow row)
        {
            var parentTableName = _dataFacade.Version.GetFacilityPipelineTableName();
            if (row == null) return null;
            Guid? id = row.Row.RowKey.GetOwnerKeyFor(parentTableName).Id.SystemId;
            return id.GetValueOrDefault();
        }

        public virtual Guid? SelectedMatrixRowId
        {
            get { return GetMatrixRowId(SelectedMatrixRow); }
        }

        /// <summary>
        /// Builds children lazily. The first lookup for an id calls SetChildrenForRow, and later
        /// lookups read the cache. A cached null is returned as an empty sequence.
        /// </summary>
        private IEnumerable<IGridCollaborator> GetChildGridCollaborators(Guid? rowId)
        {
            if (rowId == null) return null;
            if (!ChildGridCollaboratorsMap.ContainsKey(rowId.Value))
                SetChildrenForRow(rowId.Value);
            return ChildGridCollaboratorsMap[rowId.Value] ?? Enumerable.Empty<IGridCollaborator>();
        }

        /// <summary>
        /// Selects facility types marked as sub-facilities whose parent is the facility of this
        /// file's context.
        /// </summary>
        private FacilityCode[] GetSubFacilityCodes()
        {
            return
                _dataFacade.FacilityTypes.Where(
                    x => x.IsSubFacility && x.ParentFacility == _dataFileContext.FacilityCode)
                    .Select(x => x.FacilityCode)
                    .ToArray();
        }

        /// <summary>
        /// Each sub-facility gets its own context on page 1, tied to the parent row through
        /// ParentRow and sharing the parent's Sorts. Its collaborator gets that context and the
        /// shared facade.
        /// </summary>
        private IEnumerable<IGridCollaborator> GetSubFacilityGridCollaborators(
            IEnumerable<FacilityCode> facilityCodes, Guid rowId)
        {
            var gridCollaboratorList = new DataViewerBindableCollection<IGridCollaborator>();

            foreach (var f in facilityCodes)
            {
                var subFacilityFileContext = new DataFileContext()
                {
                    FacilityCode = f,
                    Page = 1,
                    ParentRow = rowId,
                    Sorts = _dataFileContext.Sorts
                };

                var gridCollaborator =
                    _gridCollaboratorFactory.Create(
                        x => x.Set(subFacilityFileContext).Set(_dataFacade));

                gridCollaboratorList.Add(gridCollaborator);
            }

            return gridCollaboratorList;
        }

        /// <summary>
        /// With no sub-facility codes, null is cached for the row, so later lookups return empty
        /// without querying FacilityTypes again.
        /// </summary>
        private void SetChildrenForRow(Guid rowId)
        {
            var facilityCodes = GetSubFacilityCodes();
            if (!facilityCodes.Any())
            {
                ChildGridCollaboratorsMap[rowId] = null;
                return;
            }

            var gridCollaborators = GetSubFacilityGridCollaborators(facilityCodes, rowId);
            ChildGridCollaboratorsMap[rowId] = new DataViewerBindableCollection<IGridCollaborator>(gridCollaborators);
            // Marks this row as the one whose children were loaded last; LoadMiniGrids sets the
            // same property.
            LoadedChildGridsParentMatrixRowId = rowId;
        }

        public virtual IReadOnlyDynaColumnMenuProvider MenuProvider { get; private set; }
        public virtual MatrixProperty LockedColumn { get; set; }

        /// <summary>
        /// The collections are created before the async work starts because SetContent adds into
        /// them. FilteredMatrixRows starts as a copy of the collaborator's current rows. The busy
        /// text comes from the localized "loading" string.
        /// </summary>
        protected virtual void OnCreation()
        {
            MenuProvider = _menuProviderFactory.Create();
            FilteredMatrixRows =
                new DataViewerBindableCollection<MatrixDynamicRow>(GridCollaborator.MatrixRows, false);
            SelectedChildGridCollaborators = new DataViewerBindableCollection<IGridCollaborator>();
            MatrixGridColumns = new DataViewerBindableCollection<MatrixProperty>();
            MatrixRows = new DataViewerBindableCollection<MatrixDynamicRow>();
            AsyncTaskProcessor.DoAsyncSequential(
                this,
                SetContent,
                OnRowsChanged,
                LocalizedStrings["loading"]);
        }

        /// <summary>
        /// Runs after SetContent in the async sequence and raises one reset on each collection that
        /// SetContent filled.
        /// </summary>
        private void OnRowsChanged()
        {
            MatrixGridColumns.BumpCollectionReset();
            MatrixRows.BumpCollectionReset();
        }

        /// <summary>
        /// Takes snapshots with ToArray before adding, so the copies stay independent of the
        /// collaborator's own collections. The collection resets are left to OnRowsChanged.
        /// </summary>
        private void SetContent()
        {
            var columns = GridCollaborator.MatrixGridColumns.ToArray();
            var rows = GridCollaborator.MatrixRows.ToArray();

            MatrixColumnFactory = GridCollaborator.MatrixColumnFactory;
            MatrixGridColumns.AddRange(columns, false);
            ColumnWidthSource = GridCollaborator.ColumnWidthSource;
            MatrixRows.AddRange(rows, false);
            NotifyOfPropertyChange(() => MainGridLength);
            NotifyOfPropertyChange(() => MiniGridGridLength);
        }

        /// <summary>
        /// With child grids present, main is 0.5* and mini is 0.5*, an even split. Without them,
        /// main is 1* and mini is 0*, so the mini grid collapses.
        /// </summary>
        public virtual GridLength MainGridLength
        {
            get
            {
                return new GridLength(SelectedChildGridCollaborators != null
                       && SelectedChildGridCollaborators.Any() ? Size : 1, GridUnitType.Star);
            }
        }

        public virtual GridLength MiniGridGridLength
        {
            get
            {
                return new GridLength(SelectedChildGridCollaborators != null
                       && SelectedChildGridCollaborators.Any() ? Size : 0, GridUnitType.Star);
            }
        }

        /// <summary>
        /// Searches the full MatrixRows copy, not the filtered rows. SingleOrDefault throws
        /// InvalidOperationException if two rows share the id.
        /// </summary>
        public MatrixDynamicRow RowWithId(Guid id)
        {
            return MatrixRows.SingleOrDefault(x => GetMatrixRowId(x) == id);
        }

        public virtual bool IsEditing { get; private set; }

        /// <summary>
        /// Requires a selected row whose IsReadOnly row state, cast to bool, is false.
        /// </summary>
        public virtual bool CanEditCommand
        {
            get { return SelectedMatrixRow != null && !(bool) SelectedMatrixRow.Row.GetRowState<MatrixRowState.IsReadOnly>(); }
        }

        public virtual bool SearchEnabled { get; set; }

        /// <summary>
        /// Opens a modal edit dialog for the selected main row and then either keeps or reverts the
        /// changes.
        /// </summary>
        public void EditCommand()
        {
            if (!CanEditCommand) return;
            IsEditing = true;

            // The edit context gets the selected row's columns. Descriptors that are read-only or
            // of reading type are passed as read-only, so the dialog does not edit them.
            var metaPropertyKeys = GridCollaborator.MatrixRowGridColumns(SelectedMatrixRow).ToArray();
            //IsReadOnly properties that include IsReading
            var readOnlyProperties =
                GridCollaborator.GetLineDescriptors()
                    .Where(c => c.ReadOnly || c.IsReadingType())
                    .Select(c => c.MetaPropertyKey).ToArray();

            var context = new EditContext
            {
                MetaPropertyKeys = metaPropertyKeys,
                ReadOnlyProperties = readOnlyProperties,
                BindingRow = SelectedMatrixRow
            };

            var rowId = SelectedMatrixRowId;
            if (rowId == null) return;
            var vm = _vmEditFactory.Create(x => x.Set(context).Set(_cdpm));
            // A null dialog result counts as not confirmed.
            var result = WindowManager.ShowDialog(vm, null) ?? false;
            var dirtyRow = GridCollaborator.IsRowDirty(rowId.Value);

            // Dirty and not confirmed means the edits are discarded. The row is reset and
            // revalidated, and the current filter is applied again because the row's state may
            // have changed. The row is then reselected from the filtered rows by id.
            if (dirtyRow && !result)
            {
                GridCollaborator.ResetRow(rowId.Value);
                GridCollaborator.ValidateReadings();
                FilterMatrixRows(GroupSelection);
                SelectedMatrixRow = FilteredMatrixRows.FirstOrDefault(r => GetMatrixRowId(r) == rowId);
                SetSelectedRow(rowId);
                IsEditing = false;
                return;
            }

            // HasChanges only ever turns on here; a clean row does not clear it.
            HasChanges = HasChanges || dirtyRow;
            GridCollaborator.ValidateReadings();
            IsEditing = false;
        }

        /// <summary>
        /// Assigns only when the id differs, which avoids an extra selection change and the
        /// LoadMiniGrids call it would trigger. An id absent from the filtered rows clears the
        /// selection.
        /// </summary>
        public void SetSelectedRow(Guid? rowId)
        {
            if (SelectedMatrixRowId != rowId)
            {
                SelectedMatrixRow = FilteredMatrixRows.FirstOrDefault(r => GetMatrixRowId(r) == rowId);
            }
        }

        /// <summary>
        /// Blocked while any edit dialog is open. The argument must be an IGridCollaborator with a
        /// current row that is not read-only.
        /// </summary>
        public virtual bool CanEditChildCommand(object obj)
        {
            var gridCollaborator = obj as IGridCollaborator;
            return !IsEditing && gridCollaborator?.CurrentMatrixGridRow != null &&
                   !(bool) gridCollaborator.CurrentMatrixGridRow.Row.GetRowState<MatrixRowState.IsReadOnly>();
        }

        /// <summary>
        /// Mirrors EditCommand for a row in a child grid, using the child collaborator for columns,
        /// dirtiness, reset and validation.
        /// </summary>
        public void EditChildCommand(object obj)
        {
            var gridCollaborator = obj as IGridCollaborator;
            if (!CanEditChildCommand(gridCollaborator)) return;
            IsEditing = true;

            var currentMatrixGridRow = gridCollaborator.CurrentMatrixGridRow;
            var metaPropertyKeys = gridCollaborator.MatrixRowGridColumns(currentMatrixGridRow).ToArray();
            //IsReadOnly properties that include IsReading
            var readOnlyProperties =
                gridCollaborator.GetLineDescriptors()
                    .Where(c => c.ReadOnly || c.IsReadingType())
                    .Select(c => c.MetaPropertyKey).ToArray();

            var context = new EditContext
            {
                MetaPropertyKeys = metaPropertyKeys,
                ReadOnlyProperties = readOnlyProperties,
                BindingRow = currentMatrixGridRow
            };

            var rowId = GetMatrixRowId(currentMatrixGridRow);
            if (rowId == null) return;
            var vm = _vmEditFactory.Create(x => x.Set(context).Set(_cdpm));
            var result = WindowManager.ShowDialog(vm, null) ?? false;
            var dirtyRow = gridCollaborator.IsRowDirty(rowId.Value);

            if (dirtyRow && !result)
            {
                gridCollaborator.ResetRow(rowId.Value);
                gridCollaborator.ValidateReadings();
                FilterMatrixRows(GroupSelection);
                // The child row is reselected by id through the dispatcher at Render priority, not
                // assigned on the spot as EditCommand does.
                _dispatcher.BeginInvoke(DispatcherPriority.Render, () => gridCollaborator.CurrentMatrixGridRow =
                    gridCollaborator.MatrixRows.FirstOrDefault(r => GetMatrixRowId(r) == rowId));
                IsEditing = false;
                return;
            }

            // A confirmed child edit marks the whole file as changed, just like a main-row edit.
            HasChanges = HasChanges || dirtyRow;
            gridCollaborator.ValidateReadings();
            IsEditing = false;
        }
        /// <summary>
        /// Stores the group first, because the GetFilteredMatrixRows callback reads GroupSelection.
        /// </summary>
        public void FilterMatrixRows(FieldDataRowStateGroup groupSelection)
        {
            GroupSelection = groupSelection;
            var modifiedParentRows = new List<MatrixDynamicRow>();
            var unfilteredParentMatrixRows = GridCollaborator.UnfilteredMatrixRows.ToList();

            foreach (var parentGridRow in unfilteredParentMatrixRows)
            {
                var isMatch = false;
                // In Readings view, looking up the children builds and caches collaborators for
                // every parent row, not only the selected one.
                var gridCollaborators = (_dataFileContext.ViewRecordType == ViewRecordType.Readings)
                    ? GetChildGridCollaborators(GetMatrixRowId(parentGridRow))
                    : null;
                if (gridCollaborators != null && gridCollaborators.Any())
                {
                    foreach (var gridCollaborator in gridCollaborators)
                    {
                        // Each child grid filters its own rows. A parent row is kept for inclusion
                        // if any of its child grids still has rows after filtering.
                        gridCollaborator.ApplyMatrixRowFilter(GetFilteredMatrixRows);
                        isMatch = isMatch || gridCollaborator.HasFilteredMatrixRowData;
                    }

                    if (isMatch)
                        modifiedParentRows.Add(parentGridRow);
                }
            }

            using (SuppressNotifyPropertyChanged())
            {
                // Parent rows with matching children are passed as dependents, so they survive the
                // main filter even when they fail it themselves.
                GridCollaborator.ApplyMatrixRowFilter(GetFilteredMatrixRows, modifiedParentRows);
                FilteredMatrixRows.Clear();
                FilteredMatrixRows.AddRange(GridCollaborator.MatrixRows, false);
            }

            FilteredMatrixRows.BumpCollectionReset();

            // A selected row that was filtered out is deselected, so editing cannot target a
            // hidden row.
            if (SelectedMatrixRowId != null &&
                FilteredMatrixRows.All(x => GetMatrixRowId(x) != SelectedMatrixRowId.Value))
            {
                SelectedMatrixRow = null;
            }

            if (!FilteredMatrixRows.Any())
                SelectedMatrixRow = null;

            // Selection may have been cleared above, so the edit command's availability is raised
            // again.
            NotifyOfPropertyChange(() => CanEditCommand);
        }

        /// <summary>
        /// A requested row id is used once and then cleared, even when no filtered row matches it.
        /// </summary>
        public void OnContentLoaded()
        {
            var id = GridCollaborator.RequestedRowId;
            if (id == null) return;
            var ev = FilteredMatrixRows.FirstOrDefault(r => GetMatrixRowId(r) == GridCollaborator.RequestedRowId);
            if (ev != null) SelectedMatrixRow = ev;
            GridCollaborator.RequestedRowId = null;
        }

        /// <summary>
        /// The filter callback passed to every collaborator. A null dependents list becomes empty,
        /// and in every case except All and default a row in that list passes no matter what its
        /// own state is.
        /// </summary>
        private IEnumerable<MatrixDynamicRow> GetFilteredMatrixRows(
            IEnumerable<MatrixDynamicRow> matrixRows, IEnumerable<MatrixDynamicRow> dependentMatrixRowsToInclude)
        {
            dependentMatrixRowsToInclude = dependentMatrixRowsToInclude
                                           ?? new MatrixDynamicRow[0];

            IList<MatrixDynamicRow> filteredMatrixRows;
            switch (GroupSelection)
            {
                case FieldDataRowStateGroup.All:
                    filteredMatrixRows = matrixRows.ToList();
                    break;
                // Example: in Readings mode, a row passes if IsReadingsModified is true. A row
                // with only IsMaintenanceModified fails because the IsMaintenance clause is off.
                case FieldDataRowStateGroup.Surveyed:
                    filteredMatrixRows = matrixRows
                        .Where(row => (IsReadings && row.Row.GetRowState<DataViewerMatrixRowState.IsModified>().IsReadingsModified)
                                     || (IsMaintenance && row.Row.GetRowState<DataViewerMatrixRowState.IsModified>().IsMaintenanceModified) || (dependentMatrixRowsToInclude) .Contains(row)).ToList();
                    break;
                case FieldDataRowStateGroup.Unsurveyed:
                    filteredMatrixRows = matrixRows
                        .Where(row => (IsReadings && !row.Row.GetRowState<DataViewerMatrixRowState.IsModified>().IsReadingsModified)
                                    || (IsMaintenance && !row.Row.GetRowState<DataViewerMatrixRowState.IsModified>().IsMaintenanceModified) || (dependentMatrixRowsToInclude) .Contains(row)).ToList();
                    break;
                // A row counts only if its "Warnings" cell holds a non-empty
                // List<MatrixRowWarnings>. Other value types are treated as no warnings.
                case FieldDataRowStateGroup.Warnings:
                    filteredMatrixRows = matrixRows
                        .Where(row =>
                        {
                            if (row.Row["Warnings"] != null)
                                if ((row.Row["Warnings"] as List<MatrixRowWarnings>)?.Any() ?? false)
                                {
                                    return true;
                                }
                            return (dependentMatrixRowsToInclude).Contains(row);
                        }).ToList();
                    break;
                // Without the corrected-date column among the non-reading descriptors, no row
                // passes, dependents included. Otherwise a row passes when its corrected-date
                // cell, cast to string, is non-empty.
                case FieldDataRowStateGroup.CompletedMaintenance:
                    var correctedDateTimeMetaPropertyKey =
                        FacilityMaintenanceRepairCorrectedDateTimeProperty.ToMetaPropertyKey();
                    var hasCorrectedProp = GridCollaborator.GetLineDescriptors()
                        .Where(c => !c.IsReadingType())
                        .Select(c => c.MetaPropertyKey).ToArray()
                        .Contains(correctedDateTimeMetaPropertyKey);

                    if (!hasCorrectedProp)
                        filteredMatrixRows = new List<MatrixDynamicRow>();
                    else
                        filteredMatrixRows = matrixRows
                            .Where(x => !string.IsNullOrEmpty((string) x.Row[FacilityMaintenanceRepairCorrectedDateTimeProperty]) ||
                                         (dependentMatrixRowsToInclude).Contains(x))
                            .ToList();

                    break;
                // If the corrected-date column does not exist, every row counts as open. Otherwise
                // a row is open when its corrected-date cell is null or empty.
                case FieldDataRowStateGroup.OpenMaintenance:
                    var keys = GridCollaborator.GetLineDescriptors()
                        .Where(c => !c.IsReadingType())
                        .Select(c => c.MetaPropertyKey).ToArray();

                    var hasCorrectedProps = keys.Contains(FacilityMaintenanceRepairCorrectedDateTimeProperty.ToMetaPropertyKey());
                    if (!hasCorrectedProps)
                        filteredMatrixRows = matrixRows.ToList();
                    else
                        filteredMatrixRows = matrixRows
                            .Where(x => string.IsNullOrEmpty((string) x.Row[FacilityMaintenanceRepairCorrectedDateTimeProperty]) ||
                                         (dependentMatrixRowsToInclude).Contains(x)).ToList();

                    break;
                // Needs both date columns among the non-reading descriptors, or no rows pass.
                case FieldDataRowStateGroup.InitiatedMaintenance:
                    var metaPropertyKeys = GridCollaborator.GetLineDescriptors()
                        .Where(c => !c.IsReadingType())
                        .Select(c => c.MetaPropertyKey).ToArray();

                    var initiatedDateTimeMetaPropertyKey =
                        FacilityMaintenanceRepairInitiatedDateTimeProperty.ToMetaPropertyKey();

                    var correctedDateTimeMetaProp =
                        FacilityMaintenanceRepairCorrectedDateTimeProperty.ToMetaPropertyKey();

                    // Since && binds tighter than ||, a row passes when it has an initiated date
                    // and no corrected date, or when it is a dependent.
                    var hasProperties = metaPropertyKeys.Contains(initiatedDateTimeMetaPropertyKey)
                                         && metaPropertyKeys.Contains(correctedDateTimeMetaProp);
                    if (hasProperties)
                        filteredMatrixRows = matrixRows
                            .Where(x => !string.IsNullOrEmpty((string) x.Row[FacilityMaintenanceRepairInitiatedDateTimeProperty]) &&
                                         string.IsNullOrEmpty((string) x.Row[FacilityMaintenanceRepairCorrectedDateTimeProperty]) ||
                                         dependentMatrixRowsToInclude.Contains(x))
                            .ToList();
                    else filteredMatrixRows = new List<MatrixDynamicRow>();
                    break;
                // Any group value not handled above filters out every row.
                default:
                    filteredMatrixRows = new List<MatrixDynamicRow>();
                    break;
            }
            return filteredMatrixRows;
        }

        /// <summary>
        /// Entry point for automatic initialization; it only runs OnCreation, which must happen
        /// before LoadMiniGrids or the filters use the collections.
        /// </summary>
        public void Initialize()
        {
            OnCreation();
        }
    }
}
