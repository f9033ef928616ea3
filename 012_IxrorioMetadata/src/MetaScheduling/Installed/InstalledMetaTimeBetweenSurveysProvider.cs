using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    /// <summary>
    /// The installed time-between-surveys settings, as the data loader holds them.
    /// </summary>
    public class InstalledMetaTimeBetweenSurveysProvider : IInstalledMetaTimeBetweenSurveysProvider
    {
        private readonly IInstalledMetaTimeBetweenSurveysItemDataLoader _dataLoader;

        public InstalledMetaTimeBetweenSurveysProvider(IInstalledMetaTimeBetweenSurveysItemDataLoader dataLoader)
        {
            _dataLoader = dataLoader;
        }

        public IEnumerable<MetaTimeBetweenSurveysItem> GetTimeBetweenSurveys()
        {
            return _dataLoader.GetMetaTimeBetweenSurveysItems();
        }
    }
}
