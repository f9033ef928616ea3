using System;
using Ixrorio.Metadata.Security;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.Security.DataReaders
{
    /// <summary>
    /// Reads UserRoleForQuery rows by column name.
    /// </summary>
    public class UserRoleForQueryDtoReader : DtoDataReaderBase<UserRoleForQuery>
    {
        protected override void Fill(UserRoleForQuery item)
        {
            item.Id = Get<Guid>("Id");
            item.Name = Get<string>("Name");
            item.Description = Get<string>("Description");
            item.UserRoleId = Get<Guid?>("UserRoleId");
        }
    }
}
