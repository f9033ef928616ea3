/*
 * Screen view model that opens one data file at a time, from the open dialog, the import dialog or
 * a dropped file, builds a field data facade for it, and shows its readings or maintenance records
 * through a child DataFileViewModel held in ActiveItem. Each view change builds a new
 * DataFileContext (facility, page, record type, sorts, sort index) and passes it to SetContent.
 * SetContent replaces the child and wires property observers whose handlers keep command flags,
 * paging and the history pane in step. Maintenance records are paged through eight page slots that
 * are enabled per facility, while readings are shown unpaged. The row-state filter is cached
 * separately for each mode and restored after each reload, and opening another file or closing
 * first asks about unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Meldemex.Core;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Meldemex.Ui.Core.App;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.Commands;
using Meldemex.Ui.Core.Controls.Buttons;
using Meldemex.Ui.Core.MVVM;
using Meldemex.Ui.Core.MVVM.Eventing;
using Caliburn.Micro;
using DevExpress.Xpf.Core;
using Ixrorio.Core;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Core.Dsl.Compiler;
using Ixrorio.DataViewer.Menu;
using Ixrorio.DataViewer.Screens.Controls.Grid;
using Ixrorio.DataViewer.Screens.Viewer.Controllers;
using Ixrorio.DataViewer.Screens.Viewer.Import;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Export;

namespace Ixrorio.DataViewer.Screens.Viewer
{
  /// <summary>
  /// Implements the sort and column-change callbacks itself, so the sort and column-chooser flyouts
  /// report back through NotifyOfSortIndex and HandleColumnChooserChange.
  /// </summary>
  public class DataFileRegionViewModel :
    AutoScreen,
    IViewModelFromMenuItem,
    IDataViewerScreen,
    IDoAsyncTasks,
    IHandleSortIndex,
    IHandleColumnChange
  {
    /// <summary>
    /// Rebuilt by SetContent for each new ActiveItem, so the change handlers stay tied to the
    /// current child view model and the previous child's handlers are dropped.
    /// </summary>
    private PropertyObserver<DataFileViewModel> _propertyObserver;
    private readonly IFactory<IFieldDataFacade> _dataFacadeFactory;
    private readonly IFactory<DataFileViewModel> _vmFactory;
    private readonly IFactory<SelectDatFileViewModel> _vmImportFactory;
    private readonly IDatFileOpenController _datFileOpenController;
    private readonly IHeaderFileOpenController _headerFileOpenController;
    private readonly ISortItemsController _sortItemsController;
    private readonly IDataViewerExpressionCompiler _runtimeExpressionCompiler;
    private readonly IRecieveViewerContext _recieveViewerContext;
    private readonly IHandleFlyoutPane _handleFlyoutPane;
    private readonly IFactory<DataHistoryFileViewModel> _dataHistoryFileViewModelFactory;
    private readonly IFactory<ColumnChooserViewModel> _columnChooserViewModelFactory;
    private readonly IDispatcher _dispatcher;
    /// <summary>
    /// Created for each opened file in OpenDataFileContext and shared with every child view model,
    /// the history pane, the column chooser and the page lookup.
    /// </summary>
    private IFieldDataFacade _dataFacade;
    /// <summary>
    /// Describes what is currently shown; view switches replace it with a new instance instead of
    /// editing the old one.
    /// </summary>
    private DataFileContext DataFileContext { get; set; }
    private FieldDataRowStateGroupDescription _selectedFieldDataRowGroup;
    private bool _isMaintenance;
    private bool _isReadings;
    /// <summary>
    /// Remember the row-state filter chosen in each mode, so switching between readings and
    /// maintenance restores it.
    /// </summary>
    private FieldDataRowStateGroupDescription _currentReadingsRowGroup;
    private FieldDataRowStateGroupDescription _currentMaintenanceRowGroup;
    private bool _enablePreviousReadings;
    /// <summary>
    /// Each list is built lazily on first use in its mode and then reused for the life of the
    /// instance.
    /// </summary>
    private List<FieldDataRowStateGroupDescription> _readingsFieldDataRowStateGroupSelections;
    private List<FieldDataRowStateGroupDescription> _maintenanceFieldDataRowStateGroupSelections;

    public DataFileRegionViewModel(
      IFactory<IFieldDataFacade> dataFacadeFactory, 
      IFactory<DataFileViewModel> vmFactory, 
      IFactory<SelectDatFileViewModel> vmImportFactory, 
      IDatFileOpenController datFileOpenController, 
      IHeaderFileOpenController headerFileOpenController, 
      ISortItemsController sortItemsController, 
      IDataViewerExpressionCompiler runtimeExpressionCompiler, 
      IMessageBoxManager messageBoxManager, 
      IRecieveViewerContext recieveViewerContext, 
      IAsyncTaskProcessor asyncTaskProcessor, 
      IWindowManager windowManager, 
      ILocalizedStrings localizedStrings, 
      IHandleFlyoutPane handleFlyoutPane,
      IFactory<DataHistoryFileViewModel> dataHistoryFileViewModelFactory, 
      IFactory<ColumnChooserViewModel> columnChooserViewModelFactory,
      IDispatcher dispatcher)
    {
      _dataFacadeFactory = dataFacadeFactory;
      _vmFactory = vmFactory;
      _vmImportFactory = vmImportFactory;
      _datFileOpenController = datFileOpenController;
      _headerFileOpenController = headerFileOpenController;
      _sortItemsController = sortItemsController;
      _runtimeExpressionCompiler = runtimeExpressionCompiler;
      MessageBoxManager = messageBoxManager;
      _recieveViewerContext = recieveViewerContext;
      _handleFlyoutPane = handleFlyoutPane;
      _dataHistoryFileViewModelFactory = dataHistoryFileViewModelFactory;
      _columnChooserViewModelFactory = columnChooserViewModelFactory;
      _dispatcher = dispatcher;
      AsyncTaskProcessor = asyncTaskProcessor;
      WindowManager = windowManager;
      LocalizedStrings = localizedStrings;

      // Fixed page slots 1 through 8; doPageListInit only enables the slots whose numbers the
      // facade reports for the current facility.
      PageList = new DataViewerBindableCollection<PageViewModel>();

      for (var i = 1; i < 9; i++)
      {
        PageList.Add(new PageViewModel(i, false));
      }

      // One description per enum value, labelled by looking up the enum name in the localized
      // strings and keyed by value, so the All entry can be fetched directly.
      FieldDataRowGroupSelectionsSource = EnumExtensions.Get<FieldDataRowStateGroup>().Select(x => new FieldDataRowStateGroupDescription(x, LocalizedStrings[x.ToString()])).ToDictionary(x => x.Value);
      // The bound list starts with every group; FilterGroupSelectionSource later narrows it to the
      // groups valid for the current mode.
      FieldDataRowGroupSelections = new DataViewerBindableCollection<FieldDataRowStateGroupDescription>(FieldDataRowGroupSelectionsSource.Values);
    }

    //DataFileRegionView
    public IDictionary< FieldDataRowStateGroup, FieldDataRowStateGroupDescription> FieldDataRowGroupSelectionsSource { get; set; } 
    public virtual DataViewerBindableCollection<FieldDataRowStateGroupDescription> FieldDataRowGroupSelections { get; set; }
    //context menu based data filtering by state
    public virtual FieldDataRowStateGroupDescription SelectedFieldDataRowGroup
    {
      get { return _selectedFieldDataRowGroup; }

      set
      {
        _selectedFieldDataRowGroup = value;
        NotifyOfPropertyChange(() => SelectedFieldDataRowGroup);

        // A null selection is stored and announced but does not refilter the rows.
        if(_selectedFieldDataRowGroup == null)
        return;

          //refresh rows based on row state
          DataGroupSelectionChangedCommand();
      }
    }

    public ILocalizedStrings LocalizedStrings { get; }
      public IWindowManager WindowManager { get; }
      public IMessageBoxManager MessageBoxManager { get; }
      public IAsyncTaskProcessor AsyncTaskProcessor { get; }

      #region Interface Implementations

      public IShellMenuContext ShellMenuContext { get; }

      #region IScreen

      public bool CanClose => true;

      /// <summary>
      /// Returns false when the user cancels the unsaved-changes prompt or the save fails.
      /// </summary>
      public bool TryClose()
      {
        return GuardAgainstUnsafeClosing();
      }

      #endregion

      #region IDoAsyncTasks

      public virtual bool IsBusy { get; set; }
      public virtual string BusyContent { get; set; }
      public virtual AsyncTaskStatus AsyncTaskStatus { get; set; }

      #endregion

      #region IDataViewerScreen

    //create start-up defaults here
    public void Initialize()
    {

    }

    //create dynamic startup defaults here  
    protected override void OnInitialize()
      {
        base.OnInitialize();

        // Starts with the history pane collapsed; SetHistoryView splits the width when previous
        // readings are shown.
        MainGridWidth = new GridLength(1, GridUnitType.Star);
        HistoryGridWidth = new GridLength(0, GridUnitType.Star);

        CanOpenCommand = true;
        CanImportCommand = true;
      }

      public virtual DataFileViewModel ActiveItem { get; protected set; }

      public DataViewerBindableCollection<FacilityTypeViewModel> FacilityList { get; set; }
      public DataViewerBindableCollection<PageViewModel> PageList { get; set; }

      public virtual PageViewModel CurrentPage
      {
        get
        {
          // Returns null unless some page is both selected and enabled, so a selected page that
          // the current facility lacks counts as no page.
          if (!PageList.Any(p => p.IsSelected && p.IsEnabled)) return null;
          return PageList.FirstOrDefault(p => p.IsSelected);
        }
      }

      public virtual bool HasPages
      {
        get
        {
          // Paging applies only to maintenance records.
          if (IsMaintenance && PageList != null)
            return PageList.Any(p => p.IsEnabled);

          return false;
        }
      }

      public virtual bool IsEditing
      {
        get { return ActiveItem != null && ActiveItem.IsEditing; }
      }

      public virtual bool IsMaintenance
      {
        get { return _isMaintenance; }

        set
        {
          // The two modes are exclusive: turning one on turns the other off through its setter.
          // Only the IsReadings setter raises HasPages.
          if (value)
            IsReadings = false;

          _isMaintenance = value;
        }
      }

      public virtual bool IsReadings
      {
        get { return _isReadings; }

        set
        {
          if (value)
            IsMaintenance = false;

          _isReadings = value;
          NotifyOfPropertyChange(() => HasPages);
        }
      }

      public virtual bool CanEditCommand
      {
        get { return ActiveItem != null && ActiveItem.CanEditCommand; }
      }

      public void EditCommand()
      {
        if (!CanEditCommand) return;

        ActiveItem.EditCommand();
      }

      public virtual bool CanImportCommand { get; set; }

      public void ImportCommand()
      {
        // A cancelled prompt or a failed save stops the import before any dialog appears.
        if (!GuardAgainstUnsafeClosing()) return;

        CloseHistory();
        _handleFlyoutPane.HandleCloseFlyout();
        var vm = _vmImportFactory.Create();
        // Initialized before display so that a setup error can close the view model without the
        // dialog ever being shown.
        vm.OnInitialize();

        if (vm.HasError)
        {
          vm.TryClose();
          return;
        }

        var res = WindowManager.ShowDialog(vm);

        // ShowDialog returns a nullable bool; only an explicit true opens the imported content.
        if (res != true) return;

        OpenDataFileContext(vm.Content);
      }

      public virtual bool CanOpenCommand { get; set; }

      public void OpenCommand()
      {
        if (!GuardAgainstUnsafeClosing()) return;

        CloseHistory();
        _handleFlyoutPane.HandleCloseFlyout();
        // Null means nothing was picked, so the current file stays open.
        var datFileContent = _datFileOpenController.Open();
        if (datFileContent == null) return;
        OpenDataFileContext(datFileContent);
      }

      //handle file open method if .Dat file is dropped on.
      public void OnItemDropped(DragEventArgs args)
      {
        // Drops are ignored while editing; these are the same open and import flags that
        // OnIsEditingChanged turns off.
        if (!CanImportCommand || !CanOpenCommand || IsEditing)
          return;

        // Only the first path of a multi-file drop is used.
        var files = args.Data.GetData(DataFormats.FileDrop, true) as string[];
        if (files == null || files.Length < 1)  return;
        var droppedItemPath = files[0];

        if (string.IsNullOrEmpty(droppedItemPath) || !File.Exists(droppedItemPath))
          return;

        // Marked handled once the path names an existing file, even if the user then cancels the
        // unsaved-changes prompt.
        args.Handled = true;

        if (!GuardAgainstUnsafeClosing()) return;

        DatFileContent datFileContent = null;

        try
        {
          datFileContent = _datFileOpenController.GetDatFileContent(droppedItemPath);
        }
        catch (AiException e)
        {
          // A read failure is only written to the console; the content stays null and nothing is
          // opened.
          Console.WriteLine(e.Message);
        }

        if (datFileContent == null) return;
        OpenDataFileContext(datFileContent);
      }

      private void OpenDataFileContext(DatFileContent datFileContent)
      {
        // Replaces the facade for the whole screen; every child view model built afterwards reads
        // from this one.
        _dataFacade =
          _dataFacadeFactory.Create(x => x.Set(datFileContent).Set(_runtimeExpressionCompiler));
        IsReadings = true;
        CanViewSurveySettingsCommand = _dataFacade?.HeaderContent != null && _dataFacade.HeaderContent.IsLoaded;
        CanSortRowsCommand = datFileContent.Sorts.Any();
        CanOpenColumnChooserCommand = _dataFacade.HasReadingRecords || _dataFacade.HasMaintenanceRecords;
        var headerName = _dataFacade?.HeaderContent != null ? _dataFacade.HeaderContent.HeaderFileName : string.Empty;
        var dataName = _dataFacade?.DatFilePath ?? string.Empty;
        _recieveViewerContext.NotifyOfContext(headerName, dataName);
        CanSaveCommand = true;

      // The initial context must exist before ViewReadingsCommand runs, because that command
      // copies its Sorts and SortIndex; SortIndex keeps its default here.
      DataFileContext = new DataFileContext
        {
          Page = 1,
          ViewRecordType = ViewRecordType.Readings,
          FacilityCode = _dataFacade.DefaultFacilityCode,
          Version = datFileContent.GetDatFileVersion(),
          Sorts = datFileContent.Sorts
        };

        // Facilities must be listed before ViewReadingsCommand runs, because it reads the selected
        // facility from FacilityList.
        SetFacilityTypes(_dataFacade.FacilityTypes);
        CanViewMaintenanceCommand = _dataFacade.HasMaintenanceRecords;
        CanViewReadingsCommand = _dataFacade.HasReadingRecords;
        ViewReadingsCommand();
      }

      public virtual bool CanViewSurveySettingsCommand { get; set; }

      public void ViewSurveySettingsCommand(INotifyOfFlyoutMenuItem item)
    {
        if (!CanViewSurveySettingsCommand) return;
        _handleFlyoutPane.HandleFlyout(item, _headerFileOpenController.GetView(_dataFacade.HeaderContent, item));
    }

      public void OpenColumnChooserCommand(INotifyOfFlyoutMenuItem item)
      {
        // The chooser gets this screen as its IHandleColumnChange so that a column change calls
        // back into HandleColumnChooserChange.
        _handleFlyoutPane.HandleFlyout(item, _columnChooserViewModelFactory.Create(x => x
        .Set(_dataFacade)
        .Set(DataFileContext)
        .Set(item)
        .Set< IHandleColumnChange>(this)));
      }

      public void HandleColumnChooserChange(bool closeFlyout = true)
      {
        var close = closeFlyout;

        // The reload runs first and the flyout close second. The close is queued at background
        // priority so it happens after pending UI work such as the grid rebuild.
        AsyncTaskProcessor.DoAsyncSequential(
          this, 
          () =>
          {
            // SetContent replaces bound objects, so it is marshalled to the UI thread even though
            // it is queued as an async step.
            Execute.OnUIThread(() => SetContent(DataFileContext));
          }, 
          () =>
          {
            _dispatcher.BeginInvoke(DispatcherPriority.Background, () =>
            {
              if (close)
                _handleFlyoutPane.HandleCloseFlyout();
            });
          }, 
          LocalizedStrings["updating_layout"]);
        
      }

    public virtual bool CanOpenColumnChooserCommand { get; set; }
    public virtual bool CanSortRowsCommand { get; set; }

      public void SortRowsCommand(INotifyOfFlyoutMenuItem item)
    {
      // The controller receives the current index so it can mark the active sort.
      var selectedSortIndex = DataFileContext.SortIndex;
      _handleFlyoutPane.HandleFlyout(item, _sortItemsController.SortItems(selectedSortIndex, DataFileContext.Sorts, item, this));
    }

    public void NotifyOfSortIndex(int index)
    {
      var selectedSortIndex = DataFileContext.SortIndex;
      // Picking the sort already in use skips the reload and only closes the flyout.
      if (index == selectedSortIndex)
      {
        _dispatcher.BeginInvoke(DispatcherPriority.Background, () =>
        {
          _handleFlyoutPane.HandleCloseFlyout();
        });
        return;
      }
      // The index is 1-based against Sorts, and 0 or less means unsorted; SetContent turns it into
      // SelectedSortName.
      DataFileContext.SortIndex = index;

      AsyncTaskProcessor.DoAsyncSequential(
         this,
         () =>
         {
           Execute.OnUIThread(() => SetContent(DataFileContext));
         },
         () =>
         {
           _dispatcher.BeginInvoke(DispatcherPriority.Background, () =>
           {
             _handleFlyoutPane.HandleCloseFlyout();
           });
         },
         LocalizedStrings["sorting"]);
    }

      public virtual DataHistoryFileViewModel DataHistory { get; set; }

      public virtual bool EnableSearch
      {
        get { return ActiveItem != null && ActiveItem.SearchEnabled; }
        // The setter flips the flag whatever value is assigned.
        set { ActiveItem.SearchEnabled = !ActiveItem.SearchEnabled; }
      }

      public virtual bool CanEnableSearchCommand
      {
        get { return ActiveItem != null; }
      }

      public virtual bool CanEnablePreviousReadingsCommand
      {
        // _dataFacade is set whenever ActiveItem exists, because both come from an opened file.
        get { return ActiveItem != null && !IsMaintenance && _dataFacade.HasHistoryRecords; }
      }

      public void EnablePreviousReadingsCommand()
      {
        SetHistoryView(false);
     }

    private void SetHistoryView(bool rebuildHistoryView)
    {
      if (_enablePreviousReadings)
      {
        // With rebuildHistoryView false an existing pane is reused and only refreshed; true forces
        // a new pane bound to the current DataFileContext.
        if (DataHistory == null || rebuildHistoryView)
          DataHistory = _dataHistoryFileViewModelFactory.Create(x => x.Set(_dataFacade).Set(DataFileContext));

        // The history grid follows the row selected in the main grid, or gets null when there is
        // no active item.
        DataHistory.RefreshGrid(ActiveItem?.SelectedMatrixRow);

        MainGridWidth = new GridLength(0.5, GridUnitType.Star);

        HistoryGridWidth = new GridLength(0.5, GridUnitType.Star);
      }
      else
      {
        DataHistory?.TryClose();

        DataHistory = null;

        MainGridWidth = new GridLength(1, GridUnitType.Star);

        HistoryGridWidth = new GridLength(0, GridUnitType.Star);
      }

    }

      public virtual GridLength MainGridWidth { get; set; }
      public virtual GridLength HistoryGridWidth { get; set; }
      public virtual bool EnablePreviousReadings
      {
        get { return ActiveItem != null && _enablePreviousReadings; }
        set
        {
        // Toggles whatever value is assigned; EnablePreviousReadingsCommand then applies the new
        // state through SetHistoryView.
        _enablePreviousReadings = !_enablePreviousReadings;
        }
      }

      public virtual bool CanViewMaintenanceCommand { get; set; }

      /// <summary>
      /// Unlike SetHistoryView(false), this also clears the flag and raises EnablePreviousReadings,
      /// so the toggle shows off. It runs before another file is opened and when maintenance is
      /// entered.
      /// </summary>
      private void CloseHistory()
      {
        _enablePreviousReadings = false;

        DataHistory?.TryClose();

        DataHistory = null;

        MainGridWidth = new GridLength(1, GridUnitType.Star);
        HistoryGridWidth = new GridLength(0, GridUnitType.Star);
        NotifyOfPropertyChange(() => EnablePreviousReadings);
      }
    public void ViewMaintenanceCommand()
    {
      // Saved before the mode changes, so the filter chosen in the mode being left is cached under
      // that mode.
      DoCurrentFieldDataRowGroupSelectionUpdate();

        IsMaintenance = true;
        CloseHistory();

        // Single requires exactly one facility to be selected; the readings view uses
        // SingleOrDefault instead.
        var facility = FacilityList.Single(f => f.IsSelected);

        var sortIndex = DataFileContext.SortIndex;

        // A fresh context for page 1 of maintenance records; the sort list and the chosen index
        // carry over.
        DataFileContext = new DataFileContext
        {
          FacilityCode = facility.FacilityCode,
          Page = 1,
          ViewRecordType = ViewRecordType.Maintenance,
          Sorts = DataFileContext.Sorts,
          SortIndex = sortIndex
        };

        // The content is rebuilt on the UI thread first; then the cached maintenance row-state
        // filter is restored against the new ActiveItem.
        AsyncTaskProcessor.DoAsyncSequential(
          this,
          () =>
          {
            Execute.OnUIThread(() => SetContent(DataFileContext));
          },
          () => Execute.OnUIThread(DoSelectedFieldDataRowGroupCachedValueUpdate),
          LocalizedStrings["loading"]);

    }

      public virtual bool CanViewReadingsCommand { get; set; }

      public void ViewReadingsCommand()
    {
      DoCurrentFieldDataRowGroupSelectionUpdate();

      IsReadings = true;
        // May yield no facility, which gives a context with a null FacilityCode.
        var facility = FacilityList.SingleOrDefault(f => f.IsSelected);

        var sortIndex = DataFileContext.SortIndex;

        DataFileContext = new DataFileContext
        {
          FacilityCode = facility?.FacilityCode,
          Page = 1,
          ViewRecordType = ViewRecordType.Readings,
          Sorts = DataFileContext.Sorts,
          SortIndex = sortIndex
        };

        // Same two steps as the maintenance view: rebuild the content, then restore the cached
        // readings filter.
        AsyncTaskProcessor.DoAsyncSequential(
          this,
          () =>
          {
            Execute.OnUIThread(
              () => SetContent(DataFileContext));
          },
          () =>
          {
            Execute.OnUIThread(DoSelectedFieldDataRowGroupCachedValueUpdate);
          },
          LocalizedStrings["loading"]);

    }

    public void DataGroupSelectionChangedCommand()
    {
      if(ActiveItem == null) return;
      // Callers must have a non-null SelectedFieldDataRowGroup here; the property setter only
      // calls this method for non-null values.
      ActiveItem.FilterMatrixRows(SelectedFieldDataRowGroup.Value);

      //search is reset to false
      ActiveItem.SearchEnabled = false;
      

      //rebind props so proper commands update availability, search and previous readings are off
      NotifyOfPropertyChange(() => EnableSearch);
      NotifyOfPropertyChange(() => CanEnableSearchCommand);
      NotifyOfPropertyChange(() => CanEnablePreviousReadingsCommand);
      NotifyOfPropertyChange(() => HasPages);
    }

    private void FilterGroupSelectionSource()
    {
      // Readings drop the three maintenance groups, and maintenance drops Surveyed, Unsurveyed and
      // Warnings.
      var groupSelections =
        IsReadings
          ? _readingsFieldDataRowStateGroupSelections ??
                  (_readingsFieldDataRowStateGroupSelections = FieldDataRowGroupSelectionsSource.Values.Where(x => x != FieldDataRowStateGroup.CompletedMaintenance && x != FieldDataRowStateGroup.OpenMaintenance && x != FieldDataRowStateGroup.InitiatedMaintenance).ToList())
          : _maintenanceFieldDataRowStateGroupSelections ??
                  (_maintenanceFieldDataRowStateGroupSelections = FieldDataRowGroupSelectionsSource.Values.Where(x => x != FieldDataRowStateGroup.Surveyed && x != FieldDataRowStateGroup.Unsurveyed && x != FieldDataRowStateGroup.Warnings).ToList());


      // Clearing and refilling with notifications suppressed, followed by one collection reset,
      // gives the bound list a single update instead of one per item.
      using (SuppressNotifyPropertyChanged())
      {
        FieldDataRowGroupSelections.Clear();
        FieldDataRowGroupSelections.AddRange(groupSelections);
      }

      FieldDataRowGroupSelections.BumpCollectionReset();
    }

    /// <summary>
    /// Runs after SetContent, so the restored filter applies to the new ActiveItem.
    /// </summary>
    private void DoSelectedFieldDataRowGroupCachedValueUpdate()
    {
      var selectedItem = GetCachedDataRowStateGroupFilter();

      FilterGroupSelectionSource();

      // Falls back to All when nothing was cached for this mode or the cached group is not offered
      // in this mode.
      SelectedFieldDataRowGroup = selectedItem != null && FieldDataRowGroupSelections.Contains(selectedItem)
        ? selectedItem
        : FieldDataRowGroupSelectionsSource[FieldDataRowStateGroup.All];

      // Rebuilds history so its pane binds to the new DataFileContext.
      SetHistoryView(true);
      NotifyOfPropertyChange(() => HasPages);
    }

    private void DoCurrentFieldDataRowGroupSelectionUpdate()
    {
      if (IsReadings == true)
      {
        // Stores under whichever mode is still active, so callers must call this method before
        // they change the mode flags.
        _currentReadingsRowGroup = SelectedFieldDataRowGroup;
      }
      else
      {
        _currentMaintenanceRowGroup = SelectedFieldDataRowGroup;
      }
    }

    private FieldDataRowStateGroupDescription GetCachedDataRowStateGroupFilter()
    {
      return !IsReadings 
        ? _currentMaintenanceRowGroup 
        : _currentReadingsRowGroup;
    }

    #region Area Assembly Stuff Temp
    public void OnContentLoaded()
    {
      if(DataFileContext?.RequestedRow != null)
      {
        // Applies the row remembered by SetPage once the view reports its content loaded, then
        // clears it so later loads do not jump back to that row.
        ActiveItem.SetSelectedRow(DataFileContext.RequestedRow);
        DataFileContext.RequestedRow = null;
      }
    }
    #endregion

    private void SetContent(DataFileContext dataFileContext)
      {

      // Teardown and rebuild run with change notifications suppressed; ActiveItem is announced
      // once at the end.
      using (SuppressNotifyPropertyChanged())
      {
        //set the working context to the new one.
        this.DataFileContext = dataFileContext;

        //dispose of any existing matrix row observers and data facade.
        _propertyObserver = null;
        // ActiveItem stays null until the new child is constructed and its observers are wired.
        ActiveItem = null;

        //create the new file data facade.
        var fieldDataFacade = _vmFactory.Create(x => x.Set(_dataFacade).Set(dataFileContext));

        fieldDataFacade.IsReadings = IsReadings;

        //Observable Data Sets and properties for data Row selection, clone and Add row enabled.
        _propertyObserver = new PropertyObserver<DataFileViewModel>(fieldDataFacade);

        //A normal changing event would be like this.
        _propertyObserver
          .OnChangeOf(x => x.SelectedMatrixRow)
          .Do(OnSelectedMatrixRowChanged);

        _propertyObserver
          .OnChangeOf(x => x.FilteredMatrixRows)
          .Do(OnMatrixRowsChanged);

        //This is an example on how to have the command CanExecute be updated
        // when our view has Edit enabled.
        _propertyObserver
          .OnChangeOf(x => x.IsEditing)
          .Do(OnIsEditingChanged);

        //This is an example on how to have the command CanExecute be updated
        // when the user has selected a row to edit.
        _propertyObserver
          .OnChangeOf(x => x.CanEditCommand)
          .Do(OnCanEditCommandChanged);

        //Notify when changes exist to be saved.
        _propertyObserver
          .OnChangeOf(x => x.HasChanges)
          .Do(OnHasChangesChanged);

        // Example: with Sorts ["Route","Name"] and SortIndex 2 the name is "Name"; SortIndex 0 or
        // an empty sort list gives "".
        fieldDataFacade.SelectedSortName = !DataFileContext.Sorts.Any() || DataFileContext.SortIndex <= 0
          ? ""
          : DataFileContext.Sorts[DataFileContext.SortIndex - 1];

        ActiveItem = fieldDataFacade;

        // For maintenance this can call SetPage and therefore SetContent again; the nested pass
        // stops because a page is then selected and the facility matches.
        doPageListInit(fieldDataFacade, dataFileContext.FacilityCode);
      }//supressed property changed for init of this content.

        // Rebuilt after the new ActiveItem is in place, so history shows that child's selected
        // row.
        SetHistoryView(true);
        NotifyOfPropertyChange(() => ActiveItem);
    }

    private void OnHasChangesChanged(DataFileViewModel dataFileViewModel)
    {
      // Save enablement follows the child's unsaved-changes flag; SaveCommand clears that flag
      // after a successful save.
      CanSaveCommand = dataFileViewModel.HasChanges;
    }

    private void OnCanEditCommandChanged(DataFileViewModel dataFileViewModel)
    {
      //This will update the menu item enabling
      NotifyOfPropertyChange(() => CanEditCommand);
    }

    /// <summary>
    /// IsEditing reads the child, so opening or importing another file is blocked while a row is
    /// being edited.
    /// </summary>
    private void OnIsEditingChanged(DataFileViewModel dataFileViewModel)
    {
      //These are menu item enablements.
      CanImportCommand =
        CanOpenCommand = !IsEditing;
    }

    private void OnMatrixRowsChanged(DataFileViewModel dataFileViewModel)
    {
      // Resyncs pages only when filtering leaves no rows; a null collection is ignored.
      if (dataFileViewModel?.FilteredMatrixRows != null && !dataFileViewModel.FilteredMatrixRows.Any())
        doPageListInit(dataFileViewModel, CurrentFacilityCode);
    }

    private void OnSelectedMatrixRowChanged(DataFileViewModel dataFileViewModel)
    {
      // Every selection change resyncs the pages and points the history pane at the new row.
      doPageListInit(dataFileViewModel, CurrentFacilityCode);
      DataHistory?.RefreshGrid(dataFileViewModel.SelectedMatrixRow);
      NotifyOfPropertyChange(() => CanEditCommand);
    }


    private void doPageListInit(
      DataFileViewModel dataFileViewModel, 
      FacilityCode facilityCode)
    {
      using (SuppressNotifyPropertyChanged())
      {
        if (IsReadings)
        {
          // This return leaves the suppressed block, so the collection reset and the HasPages
          // notification at the end run only for maintenance.
          foreach (var page in PageList) //new resultset no page paging for readings all enabled.
          {
            page.DeselectAndDisable();
          }
          return;
        }
        else
        {
          //IsMaintenance
          //disable all pages on our view list sets.
          foreach (var page in PageList)
          {
            // Disable leaves the selection flag as it is; CurrentPage ignores selected pages that
            // are disabled.
            page.Disable();
          }

          //For the current facilityCode
          //provide the known list os pages and enable those pages.
          var pagesForCurrentFacility =
            _dataFacade.GetPageViewModelsByFacilityCode(facilityCode.Token).ToList();
          // Page numbers with no slot in PageList are skipped.
          foreach (var page in pagesForCurrentFacility)
          {
            var pageVm = PageList.FirstOrDefault(p => p.PageNumber == page.PageNumber);
            if (pageVm != null)
              pageVm.IsEnabled = true;
          }
        }

        //sync logic for any facility switch and update of pagelist for our view.
        if (CurrentPage == null ||
            (facilityCode != null && CurrentFacilityCode != null &&
             !facilityCode.Token.Equals(CurrentFacilityCode.Token)))
        {
          //Sets the first enabled page.
          var firstPageToDisplay =
            PageList.OrderBy(page => page.PageNumber).FirstOrDefault(page => page.IsEnabled);

          // The lowest-numbered enabled page wins. Example: a facility with pages 2 and 5, with no
          // enabled page selected or a changed facility, gets page 2 selected and loaded.
          if (firstPageToDisplay != null)
          {
            firstPageToDisplay.IsSelected = true;
            // Recorded before SetPage, so the nested doPageListInit sees a matching facility and
            // does not repeat this step.
            CurrentFacilityCode = facilityCode;
                SetPage(firstPageToDisplay);
          }
        }
      }
      PageList.BumpCollectionReset();
      NotifyOfPropertyChange(() => HasPages);
    }

    //called by setting dependent on the data being read in.
    public void SetPage(PageViewModel data = null)
    {
      // With neither mode set, no file view is active.
      if (!IsReadings && !IsMaintenance)
      {
        //NoOP FOR Headers
        return;
      }

      if (data == null)
        data = PageList.FirstOrDefault(p => p.IsEnabled);

      if (data == null)
        return;

      // Requires exactly one selected facility; the context built below is always for maintenance
      // records at the chosen page.
      FacilityCode code = FacilityList.Single(f => f.IsSelected).FacilityCode;
      var sortIndex = DataFileContext.SortIndex;

      //new state but if a new page for maintenance set the appopriate ViewRecordType.
      DataFileContext = new DataFileContext
      {
        FacilityCode = code,
        Page = data.PageNumber,
        ViewRecordType = ViewRecordType.Maintenance,
        Sorts = DataFileContext.Sorts,
        SortIndex = sortIndex
      };

      // The selected row id is remembered so OnContentLoaded can reselect the same row after the
      // page's rows arrive.
      if (ActiveItem != null)
      {
        //remember row in view, then resolve.
        DataFileContext.RequestedRow = ActiveItem.SelectedMatrixRowId;
      }

      // Loads synchronously, not through the async processor that the view commands use; the new
      // child starts unfiltered, so the current row-state group is then reapplied.
      SetContent(DataFileContext);
      //updates when switching pages to current row focus state for grid.
      DataGroupSelectionChangedCommand();
    }

    private void SetFacilityTypes(DatFileFacilityType[] facCodes)
    {
      //build up 
      FacilityCode selectedType = _dataFacade.DefaultFacilityCode;

      // Only top-level facilities become list entries. Each one carries the codes of the
      // sub-facilities whose parent it is, and the facade's default facility starts selected.
      var vmFacCodes = facCodes.Where(f => f.IsSubFacility == false)
        .Select(f => new FacilityTypeViewModel(f.FacilityCode, f.FacilityName, f.FacilityCode == selectedType,
          facCodes.Where(x => x.IsSubFacility && x.ParentFacility == f.FacilityCode).Select(x => x.FacilityCode).ToArray()));

      FacilityList = new DataViewerBindableCollection<FacilityTypeViewModel>(vmFacCodes);
      NotifyOfPropertyChange(() => FacilityList);
    }

    public void SetFacilityType(FacilityTypeViewModel data)
    {
      // Stores the facility of the context still shown, so the reload's doPageListInit sees the
      // newly selected facility as a change and picks that facility's first page.
      CurrentFacilityCode = DataFileContext.FacilityCode;
      if (IsReadings) ViewReadingsCommand();
      else if (IsMaintenance) ViewMaintenanceCommand();
    }

    private FacilityCode CurrentFacilityCode { get; set; }

      public virtual bool CanSaveCommand { get; set; }

      public bool SaveCommand()
      {
        var isSaved = _dataFacade.Save();

        if (!isSaved)
          return false;

        // Clearing HasChanges also disables save through OnHasChangesChanged.
        if (ActiveItem != null)
          ActiveItem.HasChanges = false;

        return true;
      }

      private bool GuardAgainstUnsafeClosing()
      {
        if (ActiveItem == null || !ActiveItem.HasChanges) return true;

        var result = MessageBoxManager.ConfirmWithCancel(
          LocalizedStrings["warn_on_save_pending_changes"],
          LocalizedStrings["unsaved_changes"]);


        // Yes saves and proceeds only if the save succeeds, No discards and proceeds, and any
        // other answer keeps the current file.
        if (result == YesNoCancel.Yes)
          return SaveCommand();

        return result == YesNoCancel.No;
      }

  #endregion

  #endregion
  }
}
