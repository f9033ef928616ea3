/*
 * Loads installed MetaParentsItem records and looks one up by parent name through Get, Has or Try.
 */
namespace Ixrorio.Metadata.MetaParents.Installed
{
    public interface IInstalledMetaParentDataLoader
    {
        void Initialize();
        MetaParentsItem[] GetParents();
        MetaParentsItem GetParentItem(string parent);
        bool HasParentItem(string parent);
        bool TryGetParentItem(string parent, out MetaParentsItem mpi);
    }
}
