/*
 * Command carrying the settings of one new scheduling type.
 */
namespace Ixrorio.Contracts.Metadata.MetaScheduling.Command
{   
    public class SaveNewSchedulingTypeCommand
    {
        public Primatives.SchedulingTypeSettingsData SchedulingType { get; set; }
    }
}
