/*
 * Command carrying one new schedule definition to save.
 */
namespace Ixrorio.Contracts.Metadata.MetaScheduling.Command
{   
    public class SaveNewScheduleDefinitionCommand
    {
        public Primatives.ScheduleDefinitionData Definition { get; set; }
    }
}
