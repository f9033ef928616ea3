using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.Hierarchy
{
    /// <summary>
    /// A folder of the right-of-way hierarchy (table Hierarchy, keys in Wkmk.Hierarchy).
    /// </summary>
    public class Hierarchy : Entity, IAggregateRoot
    {
    }
}
