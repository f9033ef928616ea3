/*
 * Two commands of identical shape carrying Bullhorn readings; only the type separates staging from
 * cleanup.
 */
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.Bridging.Bullhorn
{
    public class StageBullhornDataCommand
    {
        public IEnumerable<BullhornReadingData> Data { get; set; }
    }

    public class StageBullhornCleanupCommand
    {
        public IEnumerable<BullhornReadingData> Data { get; set; }
    }
}
