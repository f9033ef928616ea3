/*
 * Supplies installed schedule definitions as ScheduleDefinitionData, the type
 * IScheduleDefinitionProvider also returns.
 */
namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    using System.Collections.Generic;
    using Contracts.Metadata.MetaScheduling.Primatives;

    public interface IInstalledScheduleDefinitionProvider
    {
        IEnumerable<ScheduleDefinitionData> GetScheduleDefinitions();
    }
}
