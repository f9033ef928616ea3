/*
 * Loads installed MetaTimeBetweenSurveysItem records and returns them as an array.
 */
namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    public interface IInstalledMetaTimeBetweenSurveysItemDataLoader
    {
        void Initialize();
        MetaTimeBetweenSurveysItem[] GetMetaTimeBetweenSurveysItems();
    }
}
