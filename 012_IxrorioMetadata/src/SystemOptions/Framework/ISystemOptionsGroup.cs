namespace Ixrorio.Metadata.SystemOptions.Framework
{
    /// <summary>
    /// Marks a class that reads a group of related system options for its callers
    /// (IHierarchyOptionsHelper, IGeneralHelperOptions).
    /// </summary>
    public interface ISystemOptionsGroup
    {
    }
}
