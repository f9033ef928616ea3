namespace Ixrorio.Core.Domain {
    /// <summary>
    /// Marks an entity that is the root of its aggregate, the one a repository loads and saves.
    /// </summary>
    public interface IAggregateRoot {
    }
}
