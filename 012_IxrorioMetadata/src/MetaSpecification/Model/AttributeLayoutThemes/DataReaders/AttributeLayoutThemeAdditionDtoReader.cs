using System;
using Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes;
using Ixrorio.Metadata.Persistance;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes.DataReaders
{
    /// <summary>
    /// Reads AttributeLayoutThemeAddition rows by column name.
    /// </summary>
    public class AttributeLayoutThemeAdditionDtoReader : DtoDataReaderBase<AttributeLayoutThemeAddition>
    {
        protected override void Fill(AttributeLayoutThemeAddition item)
        {
            item.Id = Get<Guid>("Id");
            item.Name = Get<string>("Name");
            item.SerializedContent = Get<string>("SerializedContent");
            item.ThemeAccessLevel = Get<ThemeAccessLevel>("ThemeAccessLevel");
            item.UserProfileId = Get<Guid?>("UserProfileId");
        }
    }
}
