/*
 * Pairs an internal property token with an external column name for an external data item, with
 * the mapping's order and pick-list representation; it has no key flags and no voltage conversion.
 */
using System;
using Ixrorio.Contracts.Domain.Bridging.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    public class ExternalSystemMapData
    {
        public Guid Id { get; set; }

        public Guid BridgeDataItemId { get; set; }

        public MetaPropertyKeyToken InternalColumn { get; set; }

        public string ExternalColumn { get; set; }

        public int MappedItemOrder { get; set; }

        public PickListRepresentation PickListRepresentation { get; set; }
    }
}
