/*
 * Command carrying one changed schedule definition to save.
 */
namespace Ixrorio.Contracts.Metadata.MetaScheduling.Command
{   
    public class SaveScheduleDefinitionChangesCommand
    {
        public Primatives.ScheduleDefinitionData Definition { get; set; }
    }
}
