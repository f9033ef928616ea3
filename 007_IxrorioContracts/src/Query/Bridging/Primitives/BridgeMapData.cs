/*
 * Links one external column to one internal property token within a data item, with its pick-list
 * representation, voltage conversion and order. AddMapping in BridgeDataItemData rejects a map
 * with more than one of the three key flags set.
 */
using System;
using Ixrorio.Contracts.Domain.Bridging.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    public class BridgeMapData
    {
        public Guid Id { get; set; }

        public Guid BridgeDataItemId { get; set; }

        public MetaPropertyKeyToken InternalColumn { get; set; }

        public string ExternalColumn { get; set; }

        public PickListRepresentation PickListRepresentation { get; set; }

        public ImportVoltageConversion ImportVoltageConversion { get; set; }

        public bool IsFacilityKey { get; set; }

        public bool IsSubFacilityKey { get; set; }

        public bool IsFacilityMaintenanceKey { get; set; }

        public int MappedItemOrder { get; set; }
    }
}
