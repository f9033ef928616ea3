using System;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Additions;
using Ixrorio.Metadata.Persistance;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Additions.DataReaders
{
    /// <summary>
    /// Reads PromptThemeAddition rows by column name.
    /// </summary>
    public class PromptThemeAdditionDtoReader : DtoDataReaderBase<PromptThemeAddition>
    {
        protected override void Fill(PromptThemeAddition item)
        {
            item.Id = Get<Guid>("Id");
            item.BasedOnMode = Get<BasedOnMode>("BasedOnMode");
            item.FacilitySpecificOutputId = Get<Guid>("FacilitySpecificOutputId");
            item.Name = Get<string>("Name");
            item.SerializedContent = Get<string>("SerializedContent");
            item.ThemeAccessLevel = Get<ThemeAccessLevel>("ThemeAccessLevel");
            item.ThemeType = Get<ThemeOutput>("ThemeType");
            item.UserProfileId = Get<Guid?>("UserProfileId");
            item.GroupDetailInspectionPrompts = Get<bool?>("GroupDetailInspectionPrompts");
            item.NumberOfDetailRecords = Get<int?>("NumberOfDetailRecords");
        }
    }
}
