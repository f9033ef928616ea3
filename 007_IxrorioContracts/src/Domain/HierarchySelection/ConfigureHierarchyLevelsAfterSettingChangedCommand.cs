/*
 * Holds the original and the new HierarchyLevels value of a setting change as two plain settable
 * properties.
 */
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;

namespace Ixrorio.Contracts.Domain.HierarchySelection
{
	public class ConfigureHierarchyLevelsAfterSettingChangedCommand
	{
		public HierarchyLevels OriginalValue { get; set; }
		public HierarchyLevels NewValue { get; set; }
	}
}
