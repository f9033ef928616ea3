/*
 * Holds the staged rows that were returned together with a count of the rows that were skipped.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
	public class BullhornStagedDataWithMappedDataResult
	{
		public IEnumerable<BullhornStagedDataWithMapData> Data { get; set; } 
		
		/// <summary>
		/// Enumerates Data on every read and adds the skipped count; for example, 40 rows with 3
		/// skipped gives 43. A null Data makes Count throw.
		/// </summary>
		public int TotalRecords => Data.Count() + SkippedRecordsCount;

		public int SkippedRecordsCount { get; set; }
	}
}
