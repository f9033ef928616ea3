using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts.DataReaders
{
    /// <summary>
    /// Reads SummaryThemeAddition rows by column name; the enums are stored as numbers, and the serialized
    /// content goes in through SetSerializedContent.
    /// </summary>
    public class SummaryThemeAdditionDtoReader : DtoDataReaderBase<SummaryThemeAddition>
    {
        protected override void Fill(SummaryThemeAddition item)
        {
            item.Id = Get<Guid>("Id");
            item.BasedOnMode = Get<BasedOnMode>("BasedOnMode");
            item.FacilitySpecificOutputId = Get<Guid>("FacilitySpecificOutputId");
            item.Name = Get<string>("Name");
            item.SetSerializedContent(Get<string>("SerializedContent"));
            item.ThemeAccessLevel = Get<ThemeAccessLevel>("ThemeAccessLevel");
            item.ThemeType = Get<ThemeOutput>("ThemeType");
            item.UserProfileId = Get<Guid?>("UserProfileId");
        }
    }
}
