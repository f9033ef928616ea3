using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.MetaFacilities.Installed
{
    /// <summary>
    /// Provides the installed MetaFacilitiesItem data. The generated table of installed facility
    /// types is not in the repository, so the installed set is empty.
    /// </summary>
    [ExcludeFromScan]
    public class InstalledMetaFacilitiesItemDataLoader : IInstalledMetaFacilitiesItemDataLoader
    {
        private MetaFacilitiesItem[] items;

        public void Initialize()
        {
            if (this.items != null) return;
            this.items = new MetaFacilitiesItem[0];
        }

        public MetaFacilitiesItem[] GetMetaFacilitiesItems()
        {
            this.Initialize();
            return this.items;
        }
    }
}
