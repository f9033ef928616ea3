using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    /// <summary>
    /// Provides the installed MetaTimeBetweenSurveysItem data. The installed scheduling types name
    /// their time-between-surveys settings by id, but the table of those settings is not in the
    /// repository, so the installed set is empty.
    /// </summary>
    [ExcludeFromScan]
    public class InstalledMetaTimeBetweenSurveysItemDataLoader : IInstalledMetaTimeBetweenSurveysItemDataLoader
    {
        private MetaTimeBetweenSurveysItem[] items;

        public void Initialize()
        {
            if (items != null) return;
            items = new MetaTimeBetweenSurveysItem[0];
        }

        public MetaTimeBetweenSurveysItem[] GetMetaTimeBetweenSurveysItems()
        {
            Initialize();
            return items;
        }
    }
}
