/*
 * Wraps the staged data items found for a job; the constructor stores the caller's array
 * reference, so later changes to that array show through.
 */
using Ixrorio.Contracts.Query.Bridging.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
	public class StagedDataItemsByJobResult
	{
		public StagedDataItemsByJobResult(ImportStagingDataItemData[] importStagingDataItems)
		{
			ImportStagingDataItems = importStagingDataItems;
		}

		public ImportStagingDataItemData[] ImportStagingDataItems { get; private set; }
	}
}
