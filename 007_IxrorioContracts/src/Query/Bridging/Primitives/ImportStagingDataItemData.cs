using System;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
	/// <summary>
	/// DTO class for ImportStagingDataItem table from main ACES database.
	/// We are using this class to return server's data representation.
	/// Suggestion: It is also preferred to use this class when we want to insert data to the table.
	/// </summary>
	public class ImportStagingDataItemData
	{
		#region Constructors

		/// <summary>
		/// FacilityCode, DataLevel and the id are fixed at construction and have private setters;
		/// only Caption can be changed afterwards.
		/// </summary>
		public ImportStagingDataItemData(Guid importStagingDataItemId, Int32 dataLevel, FacilityCode facilityCode)
		{
			FacilityCode = facilityCode;
			DataLevel = dataLevel;
			ImportStagingDataItemId = importStagingDataItemId;
		}

		#endregion

		#region Properties

		public Guid ImportStagingDataItemId { get; private set; }
		public Int32 DataLevel { get; private set; }
		public FacilityCode FacilityCode { get; private set; }
		/// <summary>
		/// Caption is the only member the constructor leaves unset, so it stays null until a caller
		/// assigns it.
		/// </summary>
		public string Caption { get; set; }																			

		#endregion
	}
}
