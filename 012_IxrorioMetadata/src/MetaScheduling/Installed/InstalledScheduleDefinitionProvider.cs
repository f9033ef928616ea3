using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;

namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    /// <summary>
    /// The installed schedule definitions. None is in the repository's installed data, so there
    /// are none; schedule definitions come from the customer's additions.
    /// </summary>
    public class InstalledScheduleDefinitionProvider : IInstalledScheduleDefinitionProvider
    {
        public IEnumerable<ScheduleDefinitionData> GetScheduleDefinitions()
        {
            return Enumerable.Empty<ScheduleDefinitionData>();
        }
    }
}
