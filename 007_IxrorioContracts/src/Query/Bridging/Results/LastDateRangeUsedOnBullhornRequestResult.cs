/*
 * Returns the last start and end dates used for one bridge definition; the id comes from the
 * constructor and both dates stay null until set.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
	public class LastDateRangeUsedOnBullhornRequestResult
	{
		public Guid BridgeDefinitionId { get; set; }

		public DateTime? LastStartDate { get; set; }

		public DateTime? LastEndDate { get; set; }

		public LastDateRangeUsedOnBullhornRequestResult(Guid bridgeDefinitionId)
		{
			BridgeDefinitionId = bridgeDefinitionId;
		}
	}
}
