/*
 * Loads installed MetaFacilitiesItem records behind an Initialize step and an array getter.
 */
namespace Ixrorio.Metadata.MetaFacilities.Installed
{
    public interface IInstalledMetaFacilitiesItemDataLoader
    {
        void Initialize();
        MetaFacilitiesItem[] GetMetaFacilitiesItems();
    }
}
