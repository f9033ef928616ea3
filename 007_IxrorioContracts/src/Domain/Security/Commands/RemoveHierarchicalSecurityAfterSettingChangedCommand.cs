namespace Ixrorio.Contracts.Domain.Security.Commands
{
    /// <summary>
    /// Removes the root node access after HIERARCHICAL_SECURITY setting is changed.
    /// </summary>
    public class RemoveHierarchicalSecurityAfterSettingChangedCommand
    {
    }
}
