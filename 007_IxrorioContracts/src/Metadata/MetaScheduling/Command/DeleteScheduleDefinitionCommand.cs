/*
 * Command naming, by id, the single schedule definition to delete.
 */
using System;

namespace Ixrorio.Contracts.Metadata.MetaScheduling.Command
{   
    public class DeleteScheduleDefinitionCommand
    {
        public Guid DefinitionId { get; set; }
    }
}
