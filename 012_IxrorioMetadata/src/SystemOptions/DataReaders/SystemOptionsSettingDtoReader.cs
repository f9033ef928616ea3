using System;
using Ixrorio.Metadata.SystemOptions.Framework;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.SystemOptions.Framework.DataReaders
{
    /// <summary>
    /// Reads SystemOptionsSetting rows by column name.
    /// </summary>
    public class SystemOptionsSettingDtoReader : DtoDataReaderBase<SystemOptionsSetting>
    {
        protected override void Fill(SystemOptionsSetting item)
        {
            item.Id = Get<Guid>("Id");
            item.Content = Get<string>("Content");
            item.UserProfileId = Get<Guid>("UserProfileId");
        }
    }
}
