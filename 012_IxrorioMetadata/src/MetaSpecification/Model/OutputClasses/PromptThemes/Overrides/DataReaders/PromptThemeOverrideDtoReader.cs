using System;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Overrides;
using Ixrorio.Metadata.Persistance;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.Overrides.DataReaders
{
    /// <summary>
    /// Reads PromptThemeOverride rows by column name.
    /// </summary>
    public class PromptThemeOverrideDtoReader : DtoDataReaderBase<PromptThemeOverride>
    {
        protected override void Fill(PromptThemeOverride item)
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
