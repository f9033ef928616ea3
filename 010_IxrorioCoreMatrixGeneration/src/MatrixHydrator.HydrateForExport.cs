/*
 * Fills a matrix with rows from column keys and per-row value arrays. The Id columns form each
 * row's key, and the row's position fetches its sort from an optional sort table. Values for
 * columns without an output expression are then written raw with notifications suppressed. Hydrate
 * is HydrateWithSorts with no sort table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Meldemex.Core.Primitives;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties.Types;

namespace Ixrorio.Core.MatrixGeneration
{
	public class MatrixHydrator : IMatrixHydrator
	{
		private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;
		private readonly IFactory<IMatrixRowKeySortBuilder> _matrixRowKeySortBuilderFactory;

		public MatrixHydrator(IMetaPropertyProviderModel metaPropertyProviderModel, IFactory<IMatrixRowKeySortBuilder> matrixRowKeySortBuilderFactory)
		{
			_metaPropertyProviderModel = metaPropertyProviderModel;
			_matrixRowKeySortBuilderFactory = matrixRowKeySortBuilderFactory;
		}

		public IMatrix Hydrate(IMatrix matrix, MetaPropertyKey[] columns, object[][] rows)
		{
			return HydrateWithSorts(matrix, columns, rows, null);
		}

		public IMatrix HydrateWithSorts(IMatrix matrix, MetaPropertyKey[] columns, object[][] rows, TwoDimHashtable<string, Guid, int> sorts)
		{
			var columnAndIndex = columns
				.Select((x, i) => new KeyAndIndex(x, i))
				.ToArray();

			// Id columns are those named Id, or the change log's id column when the parent is the
			// change log. In column order, they become the owner keys of every row key.
			var idColumnAndIndex = SelectIdProperties(columnAndIndex);

			var meta = columns
				.Select(x => _metaPropertyProviderModel.GetProperty(x))
				.ToArray();

			// True for columns whose SQL type maps to string; a missing SQL type falls back to the
			// enum's default value.
			var nullableTypes = meta.Select(x => x.SqlDataType.GetValueOrDefault().ToDotNetType() == typeof(string)).ToArray();
			var matrixPropertyArray = meta.Select(x => x.MetaPropertyKey.ToMatrixProperty()).ToArray();

			// Columns with an output expression are never written from row values.
			var settableIndexes = meta
				.Select((x, i) => new {Model = x, Index = i}).Where(x => !x.Model.HasOutputExpression)
				.Select(x => x.Index)
				.ToArray();

			// With null sorts the builder returns the default sort for every row.
			var sortBuilder = _matrixRowKeySortBuilderFactory.Create(x => x.Set(sorts));

			for (var i = 0; i < rows.Length; i++)
			{
				var rowValues = rows[i];

				var rowKey = GetRowKey(rowValues, idColumnAndIndex);

				var row = matrix.CreateRow(rowKey, false);

				// The row position i, not the row key, picks the sort, so rows must come in the
				// same order as the sort0 entries in the table.
				var rowSort = sortBuilder.GetMatrixRowKeySort(rowKey, i);
				if (rowSort != null)
				{
					row.SetRowState(rowSort);
				}

				// The scope is opened and disposed once per row, so the cell writes inside it
				// raise no listener events or notifications.
				using (row.SuppressEventListenersAndNotifications())
				{
					var valuesFromRow = rowValues;
					foreach (var x in settableIndexes)
					{
						// Example: a string column holding "" is stored as null, while a
						// non-string column keeps its value unchanged. The string cast is reached
						// only for string columns.
						var value = ((nullableTypes[x] && string.IsNullOrEmpty((string) valuesFromRow[x])) ? null : valuesFromRow[x]);
						var matrixProperty = matrixPropertyArray[x];
						row.SetRawWithBypassedTypeConversion(matrixProperty, value);
					}
				}
			}

			return matrix;
		}

		private static KeyAndIndex[] SelectIdProperties(KeyAndIndex[] columnAndIndex)
		{
			return columnAndIndex
				.Where(x => x.Key.ParentKey != Wkmk.ChangeLog.AsMetaParentKey()
					? x.Key.PropertyName == "Id"
					: x.Key.PropertyName == Wkmk.ChangeLog.ChangeLogId.PropertyName)
				.ToArray();
		}

		private static MatrixRowKey GetRowKey(object[] rowValues, IEnumerable<KeyAndIndex> ownerPropertyKeysIndexes)
		{
			return new MatrixRowKey(ownerPropertyKeysIndexes
				.Select(x =>
				{
					var value = rowValues[x.Index];
					// A null id cell gets a new transient id; otherwise the cell must hold a Guid
					// or the cast throws.
					var id = value == null ? IdPair.NewTransient() : new IdPair((Guid) value, null);
					return new MatrixOwnerKey(x.Key.ParentKey.ParentName, id);
				})
				.ToArray());
		}

		private class KeyAndIndex
		{
			public MetaPropertyKey Key { get; private set; }
			public int Index { get; private set; }

			public KeyAndIndex(MetaPropertyKey key, int index)
			{
				Key = key;
				Index = index;
			}
		}
	}
}
