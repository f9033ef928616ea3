/*
 * Supplies the installed scheduling types as MetaSchedulingTypeItem entries.
 */
namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    using System.Collections.Generic;

    public interface IInstalledMetaSchedulingTypeProvider
    {
        IEnumerable<MetaSchedulingTypeItem> GetSchedulingTypes();
    }
}
