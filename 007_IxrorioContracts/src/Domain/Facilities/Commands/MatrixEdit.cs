/*
 * Immutable-where-it-matters record of one cell change: owner, property key and old value are
 * write-once through the constructor, while row key, facility code and new value can be reassigned
 * later.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
	/// <summary>
	/// Represents a change on a owner/spreadsheet of the matrix
	/// </summary>
	public class MatrixEdit
	{
		public MatrixOwnerKey OwnerKey { get; private set; }
		public MatrixRowKey RowKey { get; set; }
		public FacilityCode FacilityCode { get; set; }
		public MatrixProperty PropertyKey { get; private set; }
		public object OldValue { get; private set; }
		public object NewValue { get; set; }

		/// <summary>
		/// MatrixAdd.AsMatrixEdits builds these with a null oldValue, so a null OldValue marks a
		/// value coming from an added row.
		/// </summary>
		public MatrixEdit(MatrixOwnerKey ownerKey, MatrixRowKey rowKey, FacilityCode facilityCode, MatrixProperty propertyKey, object oldValue, object newValue)
		{
			OwnerKey = ownerKey;
			RowKey = rowKey;
			FacilityCode = facilityCode;
			PropertyKey = propertyKey;
			OldValue = oldValue;
			NewValue = newValue;
		}
	}
}
