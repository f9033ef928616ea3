/*
 * Adds a fetch of SystemOptionsSetting entities for any number of nullable user profile Guids,
 * passed as params.
 */
using System;
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions
{
    public interface ISystemOptionsSettingRepository : IEntityRepository<SystemOptionsSetting>, IDeleteRepository
    {
        SystemOptionsSetting[] GetByUserProfileId(params Guid?[] userProfileIds);
    }
}
