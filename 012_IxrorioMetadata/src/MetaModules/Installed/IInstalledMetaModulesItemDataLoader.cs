/*
 * Loads installed MetaModulesItem records, as a normal array and an all-items array, with a
 * separate Initialize step.
 */
namespace Ixrorio.Metadata.MetaModules.Installed
{
    public interface IInstalledMetaModulesItemDataLoader
    {
        void Initialize();
        MetaModulesItem[] GetMetaModulesItems();
        MetaModulesItem[] GetAllMetaModulesItems();
    }
}
