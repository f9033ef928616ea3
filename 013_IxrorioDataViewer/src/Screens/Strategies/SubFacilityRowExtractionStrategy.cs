/*
 * Builds matrix rows for sub-facility views. It gets the columns, the sub-facility values and the
 * property types from the data facade. From these it builds a property configuration, creates a
 * Matrix with a value converter, an edit listener, the row-state factory and the scope, and lets a
 * hydrator fill it with the values. Maintenance views and views with no columns yield an empty row
 * set.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Domain;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.DataViewer.Screens.Composition.Definitions;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Screens.Strategies
{
	public class SubFacilityRowExtractionStrategy : IRowExtractionStrategy
	{
		private readonly IColumnDescriptorProviderModel _cdpm;
		private readonly IAfterValueEditListenerFactory _listenerFactory;
		private readonly IFactory<IDataViewerMatrixHydrator> _matrixHydratorFactory;
		private readonly IScope _scope;
		private readonly IMatrixRowStateValueFactory rowStateValueFactory;

		#region Implementation of IRowExtractionStrategy

		public SubFacilityRowExtractionStrategy(IColumnDescriptorProviderModel cdpm, 
			IAfterValueEditListenerFactory listenerFactory, 
			IFactory<IDataViewerMatrixHydrator> matrixHydratorFactory, 
			IScope scope, 
			IMatrixRowStateValueFactory rowStateValueFactory)
		{
			_cdpm = cdpm;
			_listenerFactory = listenerFactory;
			_matrixHydratorFactory = matrixHydratorFactory;
			_scope = scope;
			this.rowStateValueFactory = rowStateValueFactory;
		}

		public bool CanHandle(FacilityCode facilityCode)
		{
			return DataViewerFacility.IsSubFacility(facilityCode);
		}

		public IEnumerable<IMatrixRow> GetRows(DataFileContext dataFileContext, IFieldDataFacade dataFacade)
		{
			// Maintenance record views never show sub-facility rows.
			if (dataFileContext.ViewRecordType == ViewRecordType.Maintenance)
			{
				return new MatrixRow[0];
			}
			var props = dataFacade.GetColumns(dataFileContext);
			if (!props.Any())
			{
				return new MatrixRow[0];
			}
			// Columns are converted to meta-property keys once so the value lookup uses the same
			// column order.
			var keys = props.Select(c => c.ToMetaPropertyKey()).ToArray();
			var vals = dataFacade.GetSubFacilityForColumns(keys, dataFileContext);

			var proptypeDict = dataFacade.GetPropertyTypes(dataFileContext);

			// Property definitions come from a DataViewerMatrix over the column descriptor
			// provider, driven by the facade's property types.
			var propConfig = new BasicMatrixPropertyConfiguration(
				new DataViewerMatrix(_cdpm).GetAllPropertyDefintions(proptypeDict),
				null);

			var matrixValueConverter = new MatrixValueConverter(propConfig);
			// The listener is built for the same descriptor provider, so it is attached to the
			// matrix to react to edits.
			var listener = _listenerFactory.GetEditListener(_cdpm);
			IMatrix matrix = new Matrix(propConfig, matrixValueConverter, rowStateValueFactory, _scope, null, listener);

			// The hydrator is created with the facade set on it. Hydrate gets the keys in the same
			// order as the values and returns the matrix that rows are read from.
			matrix = _matrixHydratorFactory.Create(x => x.Set(dataFacade)).Hydrate(matrix, props.Select(x => x.ToMetaPropertyKey()).ToArray(), vals);
			return matrix.GetRows();
		}

		#endregion
	}
}
