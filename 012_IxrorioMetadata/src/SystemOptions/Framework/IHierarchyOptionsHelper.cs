/*
 * Extends ISystemOptionsGroup with hierarchy option reads. These cover the level count as an int
 * and as HierarchyLevels, five level strings, a bool flag, a settings snapshot and a lookup of an
 * option object by name.
 */
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
    public interface IHierarchyOptionsHelper : ISystemOptionsGroup
    {
        int LevelsAsInt { get; }
        HierarchyLevels Levels { get; }
        string Level1 { get; }
        string Level2 { get; }
        string Level3 { get; }
        string Level4 { get; }
        string Level5 { get; }
        bool HideParallelLines { get;  }

        HierarchyOptionsHelper.HierarchySettings GetHierarchySettings();

        string[] HierarchyOptionNames { get; }

        object GetHierarchOption(string name);
    }
}
