/*
 * Command naming, by id, the schedule definition to revert.
 */
using System;

namespace Ixrorio.Contracts.Metadata.MetaScheduling.Command
{   

    public class RevertScheduleDefinitionCommand
    {
        public Guid DefinitionId { get; set; }
    }
}
