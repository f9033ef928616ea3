using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes.DataReaders
{
    /// <summary>
    /// Reads FacilityTypeThemeAddition rows by column name.
    /// </summary>
    public class FacilityTypeThemeAdditionDtoReader : DtoDataReaderBase<FacilityTypeThemeAddition>
    {
        protected override void Fill(FacilityTypeThemeAddition item)
        {
            item.Id = Get<Guid>("Id");
            item.AccessLevel = Get<ThemeAccessLevel>("AccessLevel");
            item.CreatedDateTime = Get<DateTime?>("CreatedDateTime");
            item.CreatedUserProfileId = Get<Guid?>("CreatedUserProfileId");
            item.IsInstalled = Get<bool>("IsInstalled");
            item.Name = Get<string>("Name");
            item.SerializedContent = Get<string>("SerializedContent");
            item.UserProfileId = Get<Guid?>("UserProfileId");
        }
    }

    /// <summary>
    /// Reads FacilityTypeThemeOverride rows by column name.
    /// </summary>
    public class FacilityTypeThemeOverrideDtoReader : DtoDataReaderBase<FacilityTypeThemeOverride>
    {
        protected override void Fill(FacilityTypeThemeOverride item)
        {
            item.Id = Get<Guid>("Id");
            item.AccessLevel = Get<ThemeAccessLevel>("AccessLevel");
            item.CreatedDateTime = Get<DateTime?>("CreatedDateTime");
            item.CreatedUserProfileId = Get<Guid?>("CreatedUserProfileId");
            item.LastUpdateDateTime = Get<DateTime?>("LastUpdateDateTime");
            item.LastUserProfileId = Get<Guid?>("LastUserProfileId");
            item.Name = Get<string>("Name");
            item.SerializedContent = Get<string>("SerializedContent");
            item.UserProfileId = Get<Guid?>("UserProfileId");
        }
    }
}
