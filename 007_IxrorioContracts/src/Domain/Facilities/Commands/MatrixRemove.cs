/*
 * Describes removal of one matrix row through its owner key, row key, facility code and output
 * class type. DeleteAllDetailCommand carries an array of these, and RemoveModuleDataCommand
 * carries a single one.
 */
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
	public class MatrixRemove
	{
		public MatrixOwnerKey OwnerKey { get; private set; }
		public MatrixRowKey RowKey { get; private set; }
		public FacilityCode FacilityCode { get; private set; }
		public OutputClassType OutputClassType { get; private set; }
		public MiniGridDeletionType DeletionType { get; private set; }

		/// <summary>
		/// This overload never sets DeletionType, so it keeps the enum's default value; use the
		/// five-argument form to choose a specific MiniGridDeletionType.
		/// </summary>
		public MatrixRemove(MatrixOwnerKey ownerKey, MatrixRowKey rowKey, FacilityCode facilityCode, OutputClassType outputClassType)
		{
			OwnerKey = ownerKey;
			RowKey = rowKey;
			FacilityCode = facilityCode;
			OutputClassType = outputClassType;
		}

		public MatrixRemove(MatrixOwnerKey ownerKey, MatrixRowKey rowKey, FacilityCode facilityCode, OutputClassType outputClassType, MiniGridDeletionType deletionType)
		{
			OwnerKey = ownerKey;
			RowKey = rowKey;
			FacilityCode = facilityCode;
			OutputClassType = outputClassType;
			DeletionType = deletionType;
		}
	}
}
