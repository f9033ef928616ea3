/*
 * Supplies schedule definition additions as ScheduleDefinitionData entries through its one member.
 */
namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    using System.Collections.Generic;
    using Contracts.Metadata.MetaScheduling.Primatives;

    public interface IAdditionsScheduleDefinitionProvider
    {
        IEnumerable<ScheduleDefinitionData> GetScheduleDefinitionAdditions();
    }
}
