/*
 * Pairs a query for the latest PS offset of several test point information ids with a result type
 * holding one id and its offset. The offset is a nullable decimal, so a result can carry an id
 * with no offset.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetLatestPsOffsetQuery
    {
        public IEnumerable<Guid> TestPointInformationIds { get; set; }
    }

    public class GetLatestPsOffsetQueryResult
    {
        public GetLatestPsOffsetQueryResult(Guid testPointInformationId, decimal? latestPsOffset)
        {
            TestPointInformationId = testPointInformationId;
            LatestPsOffset = latestPsOffset;
        }

        public Guid TestPointInformationId { get; private set; }

        public decimal? LatestPsOffset { get; private set; }
    }
}
