/*
 * Builds and edits the data viewer's history grid. The coordinator reads the context's
 * ViewRecordType on every call to choose between readings data and page data. It fetches columns,
 * descriptors and property types from the field data facade, and turns the fetched history or
 * maintenance records into a hydrated matrix whose rows it wraps for display. When a cell changes,
 * the listener records the change in the row's edit collector, which keeps at most one pending
 * edit per owner and property. It then rechecks each dependent pick-list column and clears values
 * that its refreshed list no longer offers.
 */
using Meldemex.Core;
using Meldemex.Core.Container;
using Meldemex.Core.Helpers;
using Meldemex.Core.Localization;
using Ixrorio.Core.Matrix;
using Ixrorio.DataViewer.Metadata.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.DataViewer.Screens.Strategies;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.Core.Primitives;
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Domain.Facilities.Commands;
using Ixrorio.Core;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Screens.Composition.Containers;
using Ixrorio.DataViewer.Screens.Composition.Definitions;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Screens.Coordinators
{
    /// <summary>
    /// Each public member reads ViewRecordType anew and nothing fetched is cached between calls, so
    /// a context switched between Readings and another type changes what the next call returns.
    /// </summary>
    public class DataViewerHistoryMatrixCoordinator : IDataViewerHistoryMatrixCoordinator
    {
        private readonly IColumnDescriptorProviderModel _cdpm;
        private readonly IFactory<IDataViewerColumnCreatorFactory> _columnCreatorFactory;
        private readonly IStrategyChooser<IRowExtractionStrategy> _rowExtractionStrategyChooser;
        private readonly ILocalizedStrings _localizedStrings;
        private readonly IFieldDataFacade _dataFacade;
        private readonly DataFileContext _dataFileContext;
        private readonly IAfterValueEditListenerFactory _listenerFactory;
        private readonly IFactory<IDataViewerHistoryMatrixHydrator> _matrixHydratorFactory;
        private readonly IScope _scope;
        private readonly IMatrixRowStateValueFactory _rowStateValueFactory;

        public DataViewerHistoryMatrixCoordinator(IColumnDescriptorProviderModel cdpm,
                                                  IFactory<IDataViewerColumnCreatorFactory> columnCreatorFactory,
                                                  IStrategyChooser<IRowExtractionStrategy> rowExtractionStrategyChooser,
                                                  ILocalizedStrings localizedStrings,
                                                  IFieldDataFacade dataFacade,
                                                  DataFileContext dataFileContext,
                                                  IAfterValueEditListenerFactory listenerFactory,
                                                  IFactory<IDataViewerHistoryMatrixHydrator> matrixHydratorFactory,
                                                  IScope scope,
                                                  IMatrixRowStateValueFactory rowStateValueFactory)
        {
            _cdpm = cdpm;
            _columnCreatorFactory = columnCreatorFactory;
            _rowExtractionStrategyChooser = rowExtractionStrategyChooser;
            _localizedStrings = localizedStrings;
            _dataFacade = dataFacade;
            _dataFileContext = dataFileContext;
            _listenerFactory = listenerFactory;
            _matrixHydratorFactory = matrixHydratorFactory;
            _scope = scope;
            _rowStateValueFactory = rowStateValueFactory;
        }

        public MatrixProperty[] GetColumns()
        {
            // Readings use the plain facade calls and every other ViewRecordType falls to the page
            // variants; the same split repeats in each method below.
            return _dataFileContext.ViewRecordType == ViewRecordType.Readings
                       ? _dataFacade.GetColumns(_dataFileContext)
                       : _dataFacade.GetPageColumns(_dataFileContext);
        }

        public IDataViewerColumnCreatorFactory GetColumnCreatorFactory()
        {
            var columnDescriptors = GetColumnDescriptors();

            var properties = _dataFileContext.ViewRecordType == ViewRecordType.Readings
                                 ? _dataFacade.GetPropertyTypes(_dataFileContext)
                                 : _dataFacade.GetPagePropertyTypes(_dataFileContext);

            // The property types feed DataViewerMatrix to produce the definitions set on the
            // factory, while the descriptors fetched above go only to the caption resolver.
            DataViewerMatrix matrixDef = new DataViewerMatrix(_cdpm);

            // The configuration lambda sets three values on the created factory: the descriptor
            // provider, the property definitions and a caption resolver.
            return _columnCreatorFactory.Get(x =>
                                                 {
                                                     x.Set(_cdpm);
                                                     x.Set<IEnumerable<MatrixPropertyDefinition>>(matrixDef.GetAllPropertyDefintions(properties));
                                                     x.Set<IDynaColumnCaptionResolver>(
                                                         new DataViewerCaptionResolver(columnDescriptors,
                                                                                       _localizedStrings, _cdpm));
                                                 });
        }

        public IColumnDescriptorModel[] GetColumnDescriptors()
        {
            return _dataFileContext.ViewRecordType == ViewRecordType.Readings
                       ? _dataFacade.GetColumnDescriptors(_dataFileContext)
                       : _dataFacade.GetPageColumnDescriptors(_dataFileContext);
        }        

        public MetaPropertyKey[] GetMetaPropertyKeysInFrame(MatrixDynamicRow row)
        {
            string name = _dataFacade.Version.GetFacilityPipelineTableName();
            // The row key is asked for the owner whose table is the facility pipeline table; a
            // SystemId without a value becomes Guid.Empty, which is passed on to the facade as it
            // is.
            Guid id = row.Row.RowKey.GetOwnerKeyFor(name).Id.SystemId.GetValueOrDefault();
            
            return _dataFileContext.ViewRecordType == ViewRecordType.Readings
                       ? _dataFacade.MetaPropertyKeysInFrame(id, _dataFileContext)
                       : _dataFacade.MetaPropertyKeysInFramePage(id, _dataFileContext);
        }

        public Dictionary<string, double> ColumnWidthSource { get; set; }

        public IEnumerable<MatrixDynamicRow> GetRows()
        {
            var columns = _dataFileContext.ViewRecordType == ViewRecordType.Readings
                              ? _dataFacade.GetColumns(_dataFileContext)
                              : _dataFacade.GetPageColumns(_dataFileContext);

            // With no columns the method returns an empty sequence before any history or property
            // types are fetched, so no matrix is built.
            if (!columns.Any())
            {
                return Enumerable.Empty<MatrixDynamicRow>();
            }

            // Meta keys derived from the columns select which values the history or maintenance
            // query returns.
            var metaKeys = columns.Select(c => c.ToMetaPropertyKey()).ToArray();

            var source = _dataFileContext.ViewRecordType == ViewRecordType.Readings
                             ? _dataFacade.GetHistoryReadingsForColumns(metaKeys, _dataFileContext)
                             : _dataFacade.GetMaintenanceForColumns(metaKeys, _dataFileContext);

            var properties = _dataFileContext.ViewRecordType == ViewRecordType.Readings
                                 ? _dataFacade.GetPropertyTypes(_dataFileContext)
                                 : _dataFacade.GetPagePropertyTypes(_dataFileContext);
            DataViewerMatrix matrixDef = new DataViewerMatrix(_cdpm);
            // These are the same property definitions as in GetColumnCreatorFactory, and the
            // resulting configuration is shared by the converter and the matrix.
            var configuration = new BasicMatrixPropertyConfiguration(matrixDef.GetAllPropertyDefintions(properties));

            var converter = new MatrixValueConverter(configuration);

            IMatrix matrix = new Matrix(configuration, converter, _rowStateValueFactory, _scope);

            // A new hydrator is created on each call with the facade set on it. Hydrate receives
            // the column keys together with the fetched source, and its result replaces the local
            // reference, so rows are read from whatever it returns.
            matrix = _matrixHydratorFactory.Create(x=>x.Set(_dataFacade))
                                           .Hydrate(matrix, columns.Select(x => x.ToMetaPropertyKey()).ToArray(), source);

            // GetRows on the matrix runs now, but Select is deferred, so each row is wrapped in a
            // MatrixDynamicRow only as the caller enumerates.
            return matrix.GetRows().Select(m => new MatrixDynamicRow(m));
        }
    }

    /// <summary>
    /// Keeps the net pending change per owner and property: a cell edited several times holds one
    /// entry whose OldValue is the first value seen, and the entry disappears once the cell returns
    /// to that value.
    /// </summary>
    public class DataViewerMatrixEditCollector
    {
        private readonly List<MatrixEdit> _edits = new List<MatrixEdit>();

        /// <summary>
        /// Returns a new array on each read, so later edits or Clean do not change an array already
        /// handed out.
        /// </summary>
        public MatrixEdit[] Edits { get { return _edits.ToArray();} }

        public void Clean()
        {
            _edits.Clear();
        }

        public void ModifyItem(MatrixOwnerKey ownerKey, MatrixRowKey rowKey, MatrixProperty propertyKey, object oldValue, object newValue)
        {
            // Only the value trait is tracked; edits to any other trait of the property are
            // ignored.
            if (propertyKey.Trait != typeof(MatrixTraitType.Value).Name)
            {
                return;
            }
            // Lookup matches owner and property only; rowKey is stored but not compared. Entries
            // are added only here and only when none matches, which keeps the single-match lookup
            // from finding two. Example: 1 to 2 adds an entry (old 1, new 2); 2 to 3 sets its new
            // value to 3; 3 to 1 equals the stored old value, so the entry is removed.
            MatrixEdit mtx = _edits.SingleOrDefault(x => x.OwnerKey == ownerKey && x.PropertyKey == propertyKey);
            if(mtx == null)
            {
                // A first edit that leaves the value unchanged records nothing.
                if (!Equals(oldValue, newValue))
                {
                    _edits.Add(new MatrixEdit(ownerKey, rowKey, null, propertyKey, oldValue, newValue));
                }
                return;
            }
            // Object Equals is used, so boxed values of different types, such as 1 and 1.0, count
            // as different and keep the entry.
            if(Equals(mtx.OldValue, newValue))
            {
                _edits.Remove(mtx);
            }
            else
            {
                mtx.NewValue = newValue;
            }
        }
    }

    public class DataViewerMatrixOnAfterValueEditListener: IMatrixOnAfterValueEditListener
    {
        private readonly IColumnDescriptorProviderModel _cdpm;
        private readonly KeyValuePair<MetaPropertyKey,MetaPropertyKey>[] _dynamicPickListParentKeys;

        public DataViewerMatrixOnAfterValueEditListener(IDynamicPickListParentKeyProvider parentKeyProvider, IColumnDescriptorProviderModel cdpm)
        {
            _cdpm = cdpm;
            // The pairs are read once, at construction. A pair's Value is the property whose edit
            // triggers a recheck, and its Key is the dependent column whose pick list is refreshed
            // and whose value may be cleared.
            _dynamicPickListParentKeys = parentKeyProvider.GetParentKeys().ToArray();
        }

        public void OnAfterEdit(MatrixPropertyEdit edit, Action onCompletedCallback)
        {
            // The collector comes from the row state of the edit's scope; if none was set, the
            // edit cannot be recorded and an exception is thrown.
            var collector = edit.MatrixScope.GetRowState<DataViewerMatrixEditCollector>();
            if (collector == null)
            {
                throw new AiException("DataViewerMatrixEditCollector has not been set.");
            }
            // Recording comes before the trait check below and is made for every edit; the
            // collector applies its own value-trait filter. The owner key pairs the property's
            // Parent with the edit Id.
            collector.ModifyItem(new MatrixOwnerKey(edit.MatrixProperty.Parent, edit.Id), edit.MatrixScope.RowKey, edit.MatrixProperty, edit.OldValue, edit.Value);

            if(edit.MatrixProperty.Trait != typeof(MatrixTraitType.Value).Name)
            {
                return;
            }

            var mpk = edit.MatrixProperty.ToMetaPropertyKey();

            // The scope is cast to IExpressionScope to reach the matrix, and the cast throws if
            // the scope does not implement it.
            var row = ((IExpressionScope)edit.MatrixScope).Get<IMatrix>().GetRow(edit.RowKey);

            // Collects every key paired with the edited property whose owner this row holds. Each
            // one's pick list depends on this value, so an edit can affect several columns.
            var parentKeys = _dynamicPickListParentKeys.Where(kvp => kvp.Value == mpk && edit.RowKey.HasOwnerKeyWithParent(kvp.Key.ToMatrixProperty().Parent)).Select(kvp => kvp.Key).ToArray();

            foreach (var parentKey in parentKeys)
            {
                // The pick-list definition change is raised for every dependent column, including
                // those whose value is null and which therefore skip the check below.
                row.TriggerMatrixPropertyChanged(parentKey.ToMatrixPropertyTraitType<MatrixTraitType.PickListDefinition>());
                var currentValue = row[parentKey.ToMatrixProperty()];
                if (currentValue != null)
                {

                        var lookUpKey = string.Empty;
                        var descriptorKey = parentKey.GetColumnDescriptorLookupKey(lookUpKey);
                        // The descriptor is found by the dependent key combined with lookUpKey,
                        // and its pick-list output is evaluated in the edited row's scope.
                        var columnDescriptor = _cdpm.GetColumnDescriptor(descriptorKey);

                        var pickListExpression = columnDescriptor.PickListDefinitionOutput(edit.MatrixScope);
                        // Items are matched by Key against the value's string form, so a stored
                        // value must print exactly as the item key to count as present.
                        var hasItem = pickListExpression.GetPickListItems()
                                                        .Any(p => p.Key == currentValue.ToString());

                    if (!hasItem)
                    {
                        // A value that is not in the refreshed list is set to null on the row.
                        row[parentKey.ToMatrixProperty()] = null;
                    }
                }
            }
        }
    }

    public class DataViewerMatrixRowValidator
    {
        public bool IsValid()
        {
            return true;
        }
    }
}
