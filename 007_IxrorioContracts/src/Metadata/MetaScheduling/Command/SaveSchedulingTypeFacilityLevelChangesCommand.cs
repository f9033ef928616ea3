/*
 * Command carrying one facility-level scheduling type settings record to save.
 */
namespace Ixrorio.Contracts.Metadata.MetaScheduling.Command
{   
    public class SaveSchedulingTypeFacilityLevelChangesCommand
    {
        public Primatives.SchedulingTypeFacilityLevelSettingsData Data { get; set; }
    }
}
