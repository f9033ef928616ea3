/*
 * Describes one data item sent to an external destination, with its facility type, data level,
 * filter and column maps.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    public class ExternalDataItemData
    {
        /// <summary>
        /// Maps starts as an empty array; unlike BridgeDataItemData, the Id is not generated and
        /// stays Guid.Empty until set.
        /// </summary>
        public ExternalDataItemData()
        {
            Maps = new ExternalSystemMapData[0];
        }

        public Guid Id { get; set; }

        public Guid BridgeDefinitionId { get; set; }

        public string FacilityType { get; set; }

        public string DataLevel { get; set; }

        public string ExternalDestination { get; set; }

        public string Filter { get; set; }

        public ExternalSystemMapData[] Maps { get; set; }

    }
}
