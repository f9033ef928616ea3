/*
 * Builds the matrix rows shown for a facility that is not a sub-facility. GetRows picks columns
 * from the data facade by view type, fetches the matching readings or maintenance data, and builds
 * a property configuration from the column descriptor model and the facade's property types. It
 * then constructs a matrix with a value converter, the row-state value factory, the scope and an
 * edit listener. A hydrator created for each call, with the facade registered in it, fills the
 * matrix, and its rows are returned.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Domain;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.DataViewer.Screens.Composition.Definitions;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Ui.Core.Matrix;
using Meldemex.Core.Container;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public class FacilityRowExtractionStrategy : IRowExtractionStrategy
    {
        private readonly IColumnDescriptorProviderModel _cdpm;
        private readonly IAfterValueEditListenerFactory _listenerFactory;
        private readonly IFactory<IDataViewerMatrixHydrator> _matrixHydratorFactory;
        private readonly IScope _scope;
        private readonly IMatrixRowStateValueFactory rowStateValueFactory;


        public FacilityRowExtractionStrategy(IColumnDescriptorProviderModel cdpm, IAfterValueEditListenerFactory listenerFactory, IFactory<IDataViewerMatrixHydrator> matrixHydratorFactory, IScope scope, IMatrixRowStateValueFactory rowStateValueFactory)
        {
            _cdpm = cdpm;
            _listenerFactory = listenerFactory;
            _matrixHydratorFactory = matrixHydratorFactory;
            _scope = scope;
            this.rowStateValueFactory = rowStateValueFactory;
        }

        public bool CanHandle(FacilityCode facilityCode)
        {
            return !DataViewerFacility.IsSubFacility(facilityCode);
        }

        public IEnumerable<IMatrixRow> GetRows(DataFileContext dataFileContext, IFieldDataFacade dataFacade)
        {
            // Readings views take all columns; maintenance views take only the current page's
            // columns, as the coordinator does.
            var propertyKeys = dataFileContext.ViewRecordType == ViewRecordType.Readings ? dataFacade.GetColumns(dataFileContext) : dataFacade.GetPageColumns(dataFileContext);

            // With no columns, no data is fetched and an empty row array is returned.
            if (!propertyKeys.Any())
            {
                return new MatrixRow[0];
            }

            var metaPropertyKeys = propertyKeys
                .Select(c => c.ToMetaPropertyKey())
                .ToArray();

            // Readings views request readings, and maintenance views request the page's
            // maintenance data.
            var data = dataFileContext.ViewRecordType == ViewRecordType.Readings ? dataFacade.GetReadingsForColumns(metaPropertyKeys, dataFileContext) : dataFacade.GetMaintenanceForColumns(metaPropertyKeys, dataFileContext);
            // Property types are requested for all columns, not just the page, so a maintenance
            // view's configuration can define more properties than the hydrated page keys.
            var propertyTypes = dataFacade.GetPropertyTypes(dataFileContext);
            var propertyConfiguration = new BasicMatrixPropertyConfiguration(new DataViewerMatrix(_cdpm).GetAllPropertyDefintions(propertyTypes), null, null);
            var converter = new MatrixValueConverter(propertyConfiguration);
            var editListener = _listenerFactory.GetEditListener(_cdpm);
            var matrix = (IMatrix)new Ixrorio.Core.Matrix.Matrix(propertyConfiguration, converter, rowStateValueFactory, _scope, null, editListener, null);
            // The hydrator receives the same keys as metaPropertyKeys and returns the matrix whose
            // rows are read below.
            matrix = _matrixHydratorFactory.Create(x => x.Set<IFieldDataFacade>(dataFacade)).Hydrate(matrix, propertyKeys.Select(x => x.ToMetaPropertyKey()).ToArray(), data);
            
            return matrix.GetRows();
        }
    }
}
