/*
 * Gives schedule definitions, one by Guid id or all, with an Initialize member declared alongside.
 */
namespace Ixrorio.Metadata.MetaScheduling
{
    using System;
    using System.Collections.Generic;
    using Contracts.Metadata.MetaScheduling.Primatives;
    
    public interface IScheduleDefinitionProvider
    {
        void Initialize();
        ScheduleDefinitionData GetFor(Guid id);
        IEnumerable<ScheduleDefinitionData> GetScheduleDefinitions();
    }
}
