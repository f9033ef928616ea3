/*
 * Finds which of a matrix row's owner keys sits at a requested data level by reading the DataLevel
 * attribute of each owner's parent from the meta-property provider.
 */
using System;
using System.Linq;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaPropertyAttributes;

namespace Ixrorio.Metadata {
	public class MatrixOwnerKeyProvider : IMatrixOwnerKeyProvider {
		private readonly IMetaPropertyProvider _metaPropertyProvider;

		public MatrixOwnerKeyProvider(IMetaPropertyProvider metaPropertyProvider) {
			_metaPropertyProvider = metaPropertyProvider;
		}

		public MatrixOwnerKey GetMatrixOwnerKey(MatrixRowKey matrixRowKey, DataLevel dataLevel) {
			// Owner keys are checked in order, and the first match wins; with no match, the
			// default MatrixOwnerKey is returned.
			return matrixRowKey.OwnerKeys.FirstOrDefault(findByDataLevel(dataLevel));
		}

		private Func<MatrixOwnerKey, bool> findByDataLevel(DataLevel dataLevel) {
			return matrixOwnerKey => {
				MetaParentKey metaKey = new MetaParentKey(matrixOwnerKey.Parent);
				// A parent with no DataLevel value compares as the type's default, so it matches
				// only when that default is requested.
				return _metaPropertyProvider.GetParentAttributeValue(metaKey, x => x.DataLevel)
					.GetValueOrDefault() == dataLevel;
			};
		}
	}
}
