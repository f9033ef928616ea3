/*
 * Requests one bridge definition by its id, which is fixed when the query is constructed.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
	public class GetBridgeDefinitionQuery
	{
		public GetBridgeDefinitionQuery(Guid bridgeDefinitionId)
		{
			BridgeDefinitionId = bridgeDefinitionId;
		}

		public Guid BridgeDefinitionId { get; private set; }
	}
}
