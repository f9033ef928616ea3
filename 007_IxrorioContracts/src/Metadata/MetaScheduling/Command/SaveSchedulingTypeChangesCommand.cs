/*
 * Command carrying an array of changed scheduling type settings.
 */
namespace Ixrorio.Contracts.Metadata.MetaScheduling.Command
{   
    public class SaveSchedulingTypeChangesCommand
    {
        public Primatives.SchedulingTypeSettingsData[] Changes { get; set; }
    }
}
