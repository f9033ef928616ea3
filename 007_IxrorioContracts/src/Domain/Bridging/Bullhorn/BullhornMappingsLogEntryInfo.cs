/*
 * Records only the time at which a Bullhorn mapping log entry was written.
 */
using System;

namespace Ixrorio.Contracts.Domain.Bridging.Bullhorn
{
    public class BullhornMappingsLogEntryInfo
    {
        public DateTime LogDateTime { get; set; }
    }
}
