using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    /// <summary>
    /// The installed scheduling types, as the data loader holds them.
    /// </summary>
    public class InstalledMetaSchedulingTypeProvider : IInstalledMetaSchedulingTypeProvider
    {
        private readonly IInstalledMetaSchedulingTypeItemDataLoader _dataLoader;

        public InstalledMetaSchedulingTypeProvider(IInstalledMetaSchedulingTypeItemDataLoader dataLoader)
        {
            _dataLoader = dataLoader;
        }

        public IEnumerable<MetaSchedulingTypeItem> GetSchedulingTypes()
        {
            return _dataLoader.GetMetaSchedulingTypeItems();
        }
    }
}
