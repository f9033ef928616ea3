/*
 * Asks for the last export time of one combination of bridge definition, integer data level and
 * facility type; the constructor sets all three, and they are read-only afterwards.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetLastExportTimeQuery
    {
        public GetLastExportTimeQuery(Guid bridgeDefinitionId, int dataLevel, string facilityType)
        {
            BridgeDefinitionId = bridgeDefinitionId;
            DataLevel = dataLevel;
            FacilityType = facilityType;
        }

        public Guid BridgeDefinitionId { get; private set; }

        public int DataLevel { get; private set; }

        public string FacilityType { get; private set; }
    }
}
