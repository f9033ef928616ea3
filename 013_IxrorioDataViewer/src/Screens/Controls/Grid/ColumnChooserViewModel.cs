/*
 * Holds the column layout flyout for the data grid: it lists the current columns in display order,
 * lets the user move one selected column up or down, and then saves, resets or closes. Initialize
 * must run first, because it creates both collections and fills them through SetContent. Whether
 * the grid shows readings or pages decides which facade calls load, save and reset the columns.
 * The order of ReadingColumns at the time of ApplyCommand is what gets saved. Each change to the
 * selection or the order raises a notification for both move guards, so the buttons stay enabled
 * or disabled to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Ixrorio.DataViewer.Screens.Viewer;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Meldemex.Ui.Core.Commands;
using Meldemex.Ui.Core.Controls.Buttons;
using Meldemex.Ui.Core.MVVM;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
    public class ColumnChooserViewModel : AutoScreen, IFlyoutViewModel
    {
        private readonly INotifyOfFlyoutMenuItem _notifyOfFlyoutMenuItem;
        private readonly IFieldDataFacade _fieldDataFacade;
        private readonly DataFileContext _dataFileContext;
        private readonly IHandleColumnChange _handleColumnChange;
        private readonly IColumnHeaderProvider _columnHeaderProvider;
        private readonly IHandleFlyoutPane _handleFlyoutPane;

        public ColumnChooserViewModel(ILocalizedStrings localizedStrings,
                                      INotifyOfFlyoutMenuItem notifyOfFlyoutMenuItem, 
                                      IFieldDataFacade fieldDataFacade,
                                      DataFileContext dataFileContext,
                                      IHandleColumnChange handleColumnChange,
                                      IColumnHeaderProvider columnHeaderProvider, 
                                      IHandleFlyoutPane handleFlyoutPane)
        {
            _notifyOfFlyoutMenuItem = notifyOfFlyoutMenuItem;
            _fieldDataFacade = fieldDataFacade;
            _dataFileContext = dataFileContext;
            _handleColumnChange = handleColumnChange;
            _columnHeaderProvider = columnHeaderProvider;
            _handleFlyoutPane = handleFlyoutPane;
            LocalizedStrings = localizedStrings;
        }

        public ILocalizedStrings LocalizedStrings { get; }

        /// <summary>
        /// Every other member reads ReadingColumns or SelectedReadingColumns, so this must run
        /// before them or they throw on a null collection.
        /// </summary>
        public void Initialize()
        {
            DisplayName = LocalizedStrings["layout"];

            ReadingColumns = new DataViewerBindableCollection<ReadingColumn>();
            SelectedReadingColumns = new DataViewerBindableCollection<ReadingColumn>();
            SetContent();
        }

        private void SetContent()
        {
            // Each column caption is resolved against the facility code's token, so the same
            // property can carry a different header in each facility.
            var portfolioToken = _dataFileContext.FacilityCode.Token;
            // The array is built in full before ReadingColumns is cleared, so a failure in a
            // caption lookup leaves the old list in place.
            var columns = GetColumnDescriptors().Select(
                                                         x => new ReadingColumn(x, _columnHeaderProvider.GetColumnHeaderCaption(x.ToMetaPropertyKey(), portfolioToken)))
                                                .ToArray();
            ReadingColumns.Clear();
            ReadingColumns.AddRange(columns);

            SelectedReadingColumns.Clear();
            // With Count columns, index Count is one past the last item, so no row starts out
            // highlighted after a load or reset.
            SelectedIndex = ReadingColumns.Count;

            // The selection was cleared above, so both move guards now return false and the bound
            // buttons must refresh.
            NotifyOfPropertyChange(() => CanMoveItemDownCommand);
            NotifyOfPropertyChange(() => CanMoveItemUpCommand);
        }

        public DataViewerBindableCollection<ReadingColumn> SelectedReadingColumns { get; set; }
        public void SetSelections(IEnumerable<object> selections)
        {
            // Cast is lazy, so an element that is not a ReadingColumn throws only when AddRange
            // below enumerates it, after the selection has already been cleared.
            IEnumerable<ReadingColumn> properties = selections.Cast<ReadingColumn>();

            SelectedReadingColumns.Clear();
            if (properties.IsNotNull())
            {
                SelectedReadingColumns.AddRange(properties, false);
                // A single reset notification is raised after the whole range is added.
                SelectedReadingColumns.BumpCollectionReset();
            }

            NotifyOfPropertyChange(() => CanMoveItemDownCommand);
            NotifyOfPropertyChange(() => CanMoveItemUpCommand);
        }
        
        /// <summary>
        /// This relies on CanMoveItemDownCommand: with five columns and the selection at index 3,
        /// the item moves to index 4, and at index 4 the guard is already false.
        /// </summary>
        public void MoveItemDownCommand()
        {
            var selectedIndex = IndexOfSelectedProperty();
            ReadingColumns.Move(selectedIndex, selectedIndex + 1);
            NotifyOfPropertyChange(() => CanMoveItemDownCommand);
            NotifyOfPropertyChange(() => CanMoveItemUpCommand);
        }
        public virtual bool CanMoveItemDownCommand
        {
            get
            {
                // Moving works only when exactly one column is selected. The index comes from
                // SelectedReadingColumn, not from the multi-selection collection.
                return SelectedReadingColumns.Count() == 1 &&
                       IndexOfSelectedProperty() < (ReadingColumns.Count() - 1);
            }
        }
        public void ApplyCommand()
        {
            // The current order of the list, as changed by the move commands, becomes the saved
            // column order.
            var properties = ReadingColumns.Select(x => x.ColumnMatrixProperty).ToArray();
            if (_dataFileContext.ViewRecordType == ViewRecordType.Readings)
            {
                _fieldDataFacade.SetColumns(_dataFileContext, properties);
            }
            else
            {
                _fieldDataFacade.SetPageColumns(_dataFileContext, properties);
            }
            // true tells the handler that a new layout was applied, as opposed to the reset path
            // below.
            _handleColumnChange.HandleColumnChooserChange(true);
        }
        public void ResetCommand()
        {
            if (_dataFileContext.ViewRecordType == ViewRecordType.Readings)
            {
                _fieldDataFacade.ResetColumns(_dataFileContext);
            }
            else
            {
                _fieldDataFacade.ResetPageColumns(_dataFileContext);
            }
            // The facade is reset first, so that SetContent reloads the default columns instead of
            // the old custom order.
            SetContent();
            _handleColumnChange.HandleColumnChooserChange(false);
        }
        public void CancelCommand()
        {
            _handleFlyoutPane.HandleCloseFlyout();
        }

        public void MoveItemUpCommand()
        {
            var selectedIndex = IndexOfSelectedProperty();
            // This mirrors MoveItemDownCommand and relies on CanMoveItemUpCommand to keep the
            // index above 0.
            ReadingColumns.Move(selectedIndex, selectedIndex - 1);
            NotifyOfPropertyChange(() => CanMoveItemUpCommand);
            NotifyOfPropertyChange(() => CanMoveItemDownCommand);
        }
        public virtual bool CanMoveItemUpCommand
        {
            get
            {
                return SelectedReadingColumns.Count() == 1 &&
                       IndexOfSelectedProperty() > 0;
            }
        }

        private int IndexOfSelectedProperty()
        {
            // IndexOf returns -1 when SelectedReadingColumn is null or not in the list, which
            // makes CanMoveItemUpCommand false.
            return ReadingColumns.IndexOf(SelectedReadingColumn);
        }

        public virtual int SelectedIndex { get; set; }
        public virtual ReadingColumn SelectedReadingColumn { get; set; }
        public virtual DataViewerBindableCollection<ReadingColumn> ReadingColumns { get; set; }

        /// <summary>
        /// The same readings-or-pages switch as Apply and Reset, so the loaded columns come from
        /// the store they are saved back to.
        /// </summary>
        public MatrixProperty[] GetColumnDescriptors()
        {
            return _dataFileContext.ViewRecordType == ViewRecordType.Readings
                       ? _fieldDataFacade.GetColumns(_dataFileContext)
                       : _fieldDataFacade.GetPageColumns(_dataFileContext);
        }

        public void Close()
        {
            // The menu item is told first, then the screen closes itself through TryClose.
            _notifyOfFlyoutMenuItem.Close();
            this.TryClose();
        }
    }
}
