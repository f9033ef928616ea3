/*
 * Contract supplying a sequence of MetaPropertyConfigModel entries through its one member.
 */
namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    using System.Collections.Generic;

    public interface ICodeInstalledPropertyConfiguration
    {
        IEnumerable<MetaPropertyConfigModel> GetMetaPropertyConfigModels();
    }
}
