/*
 * Command carrying an array of hierarchy level schedule setting overrides to save.
 */
namespace Ixrorio.Contracts.Metadata.MetaScheduling.Command
{   
    public class SaveHierarchyLevelScheduleSettingChangesCommand
    {
        public Primatives.HierarchyLevelScheduleSettingOverrideData[] Changes { get; set; }
    }
}
