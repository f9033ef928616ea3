/*
 * Parameters of a Bullhorn data request: bridge definition, API token and a start-to-end date
 * range.
 */
using System;

namespace Ixrorio.Contracts.Domain.Bridging.Bullhorn
{
    public class BullhornRequestCriteria
    {
        public Guid BridgeDefinitionId { get; set; }

        public String ApiToken { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
