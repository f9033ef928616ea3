/*
 * Loads installed MetaSchedulingTypeItem records and returns them as an array.
 */
namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    public interface IInstalledMetaSchedulingTypeItemDataLoader
    {
        void Initialize();
        MetaSchedulingTypeItem[] GetMetaSchedulingTypeItems();
    }
}
