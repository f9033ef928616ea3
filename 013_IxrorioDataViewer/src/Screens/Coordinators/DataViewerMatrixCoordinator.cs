/*
 * Feeds the data grid from the field data facade: the column list, the descriptors, a column
 * creator factory with captions and property definitions, and the rows. It also writes cell edits
 * back. Each lookup branches on whether the context views readings or pages and calls the matching
 * facade method. GetRows picks a row extraction strategy by facility code. It wraps each row and
 * subscribes to its notifications, so a completed row edit is turned into frame updates and sent
 * to the facade in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Screens.Composition.Definitions;
using Ixrorio.DataViewer.Screens.Viewer;
using Meldemex.Core.Container;
using Meldemex.Core.Helpers;
using Meldemex.Core.Localization;
using Ixrorio.Contracts.Domain.Facilities.Commands;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.DataViewer.Screens.Composition.Containers;
using Ixrorio.DataViewer.Screens.Strategies;

namespace Ixrorio.DataViewer.Screens.Coordinators
{
    public class DataViewerMatrixCoordinator : IDataViewerMatrixCoordinator
    {
        private readonly IColumnDescriptorProviderModel _cdpm;
        private readonly IFactory<IDataViewerColumnCreatorFactory> _columnCreatorFactory;
        private readonly IStrategyChooser<IRowExtractionStrategy> _rowExtractionStrategyChooser;
        private readonly ILocalizedStrings _localizedStrings;
        private readonly IFieldDataFacade _dataFacade;
        private readonly DataFileContext _dataFileContext;

        public DataViewerMatrixCoordinator(IColumnDescriptorProviderModel cdpm,
                                           IFactory<IDataViewerColumnCreatorFactory> columnCreatorFactory,
                                           IStrategyChooser<IRowExtractionStrategy> rowExtractionStrategyChooser,
                                           ILocalizedStrings localizedStrings, 
                                           IFieldDataFacade dataFacade,
                                           DataFileContext dataFileContext)
        {
            _cdpm = cdpm;
            _columnCreatorFactory = columnCreatorFactory;
            _rowExtractionStrategyChooser = rowExtractionStrategyChooser;
            _localizedStrings = localizedStrings;
            _dataFacade = dataFacade;
            _dataFileContext = dataFileContext;
        }

        public MatrixProperty[] GetColumns()
        {
            return _dataFileContext.ViewRecordType == ViewRecordType.Readings
                       ? _dataFacade.GetColumns(_dataFileContext)
                       : _dataFacade.GetPageColumns(_dataFileContext);
        }

        /// <summary>
        /// Get the Column Creator Factory, which produces a reading column
        /// </summary>
        /// <param name="columnDescriptors">metadata for the reading columns we ultimately want to display</param>
        /// <returns>Reading column factory</returns>
        public IDataViewerColumnCreatorFactory GetColumnCreatorFactory(IColumnDescriptorModel[] columnDescriptors)
        {
            // Property types come from the same readings-or-pages source as the columns, so the
            // definitions line up with what the grid shows.
            var properties = _dataFileContext.ViewRecordType == ViewRecordType.Readings
                                 ? _dataFacade.GetPropertyTypes(_dataFileContext)
                                 : _dataFacade.GetPagePropertyTypes(_dataFileContext);
            var matrixDef = new DataViewerMatrix(_cdpm);
            // The factory is configured in one pass with the descriptor provider, all property
            // definitions, a caption resolver built from the caller's descriptors, and the fixed
            // columns, which are currently none.
            return _columnCreatorFactory
                .Get(x => x.Set(_cdpm)
                           .Set(matrixDef.GetAllPropertyDefintions(properties))
                           .Set((IDynaColumnCaptionResolver) new DataViewerCaptionResolver(
                                                                 columnDescriptors, _localizedStrings, _cdpm))
                           .Set(GetFixedColumns()));
        }

        public IColumnDescriptorModel[] GetColumnDescriptors()
        {
            return _dataFileContext.ViewRecordType == ViewRecordType.Readings
                       ? _dataFacade.GetColumnDescriptors(_dataFileContext)
                       : _dataFacade.GetPageColumnDescriptors(_dataFileContext);
        }

        /// <summary>
        /// Retrieves the <see ref="MetaPropertyKey"/>s in the frame
        /// </summary>
        /// <param name="row">the <see ref="MatrixDynamicRow"/> we are evaluating</param>
        /// <returns>The running <see ref="MetaPropertyKey"/>s</returns>
        public MetaPropertyKey[] GetMetaPropertyKeysInFrame(MatrixDynamicRow row)
        {
            //Gets the requested key
            var key = FieldComputerPromptDataExtensions.GetFacilityPipelineTableName(_dataFacade.Version);
            // If the row's owner key has no SystemId, GetValueOrDefault supplies the type's
            // default instead of throwing, and that default is used as the frame id.
            var frameId = row.Row.RowKey.GetOwnerKeyFor(key).Id.SystemId.GetValueOrDefault();
            return _dataFileContext.ViewRecordType == ViewRecordType.Readings
                       ? _dataFacade.MetaPropertyKeysInFrame(frameId, _dataFileContext)
                       : _dataFacade.MetaPropertyKeysInFramePage(frameId, _dataFileContext);
        }

        public IEnumerable<MatrixDynamicRow> GetRows()
        {
            var facilityName = _dataFileContext.FacilityCode;
            // The first strategy whose CanHandle accepts the facility code supplies the rows.
            var rowStrategy = _rowExtractionStrategyChooser.Choose(x => x.CanHandle(facilityName));

            // The strategy's rows are read once into an array before wrapping.
            var rows = rowStrategy.GetRows(_dataFileContext, _dataFacade).ToArray();

            var result = new List<MatrixDynamicRow>();
            foreach (var matrixRow in rows)
            {
                // No error listener is attached to the wrapped row.
                var row = new MatrixDynamicRow(matrixRow, (IMatrixOnErrorListener)null);
                // Each wrapped row gets one handler, and that handler saves through the facade
                // instance captured here.
                row.Row.MatrixRowNotify += (o, args) => RowEditCompleted(_dataFacade, o, args);
                result.Add(row);
            }
            return result;
        }

        private static void RowEditCompleted(IFieldDataFacade dataFacade, object sender,
                                             MatrixRowNotifyEventArgs matrixRowNotifyEventArgs)
        {
            // Only RowEditCompleted messages lead to a save; every other notification is ignored.
            if (matrixRowNotifyEventArgs.Message is MatrixRowNotifyMessage.RowEditCompleted args)
            {
                RowSave((IMatrixRow)sender, dataFacade, args.OnSuccess);
            }
        }
        private static void RowSave(IMatrixRow matrixRow, IFieldDataFacade dataFacade, Action onSuccess)
        {
            // The edit collector and the frame key are both read from the row's state, so a row
            // without them cannot be saved.
            var state = matrixRow.GetRowState<DataViewerMatrixEditCollector>();
            var stateKey = matrixRow.GetRowState<FrameDataKey>();
            var frameUpdates = new List<FrameUpdate>();
            foreach (var edit in state.Edits)
            {
                var table = edit.PropertyKey.Parent;
                var field = edit.PropertyKey.Property;
                // Each edit is matched to its stored frame key by table and field, so edits to
                // different tables in one row go to their own records.
                var key = stateKey.GetKey(table, field);
                frameUpdates.Add(new FrameUpdate(key, table, field, edit.NewValue));
            }
            // All of a row's edits go out in one UpdateFrame call; a row with no edits still sends
            // an empty array.
            dataFacade.UpdateFrame(frameUpdates.ToArray());
            // onSuccess runs only after UpdateFrame returns, so if the update throws, the row is
            // not told the save succeeded.
            onSuccess();
        }
        private IEnumerable<MatrixProperty> GetFixedColumns()
        {
            // An empty array means the factory gets no fixed columns.
            return new MatrixProperty[0];
        }
    }
}
