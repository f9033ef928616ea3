using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.Reports.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts.DataReaders
{
    /// <summary>
    /// Reads LayoutThemeOverride rows by column name; the enums are stored as numbers, the
    /// serialized content and settings go in through their setters.
    /// </summary>
    public class LayoutThemeOverrideDtoReader : DtoDataReaderBase<LayoutThemeOverride>
    {
        protected override void Fill(LayoutThemeOverride item)
        {
            item.Id = Get<Guid>("Id");
            item.BasedOnMode = Get<BasedOnMode>("BasedOnMode");
            item.FacilitySpecificOutputId = Get<Guid>("FacilitySpecificOutputId");
            item.Name = Get<string>("Name");
            item.SetSerializedContent(Get<string>("SerializedContent"));
            item.SetSerializedSettings(Get<string>("SerializedSettings"));
            item.ThemeAccessLevel = Get<ThemeAccessLevel>("ThemeAccessLevel");
            item.ThemeType = Get<ThemeOutput>("ThemeType");
            item.UserProfileId = Get<Guid?>("UserProfileId");
        }
    }

    /// <summary>
    /// Reads LayoutThemeAddition rows by column name, as LayoutThemeOverrideDtoReader does, with
    /// IsInstalled.
    /// </summary>
    public class LayoutThemeAdditionDtoReader : DtoDataReaderBase<LayoutThemeAddition>
    {
        protected override void Fill(LayoutThemeAddition item)
        {
            item.Id = Get<Guid>("Id");
            item.BasedOnMode = Get<BasedOnMode>("BasedOnMode");
            item.FacilitySpecificOutputId = Get<Guid>("FacilitySpecificOutputId");
            item.IsInstalled = Get<bool>("IsInstalled");
            item.Name = Get<string>("Name");
            item.SetSerializedContent(Get<string>("SerializedContent"));
            item.SetSerializedSettings(Get<string>("SerializedSettings"));
            item.ThemeAccessLevel = Get<ThemeAccessLevel>("ThemeAccessLevel");
            item.ThemeType = Get<ThemeOutput>("ThemeType");
            item.UserProfileId = Get<Guid?>("UserProfileId");
        }
    }

    /// <summary>
    /// Reads GraphThemeOverride rows by column name; the bands stay serialized in SerializedContent.
    /// </summary>
    public class GraphThemeOverrideDtoReader : DtoDataReaderBase<GraphThemeOverride>
    {
        protected override void Fill(GraphThemeOverride item)
        {
            item.Id = Get<Guid>("Id");
            item.BasedOnMode = Get<BasedOnMode>("BasedOnMode");
            item.FacilitySpecificOutputId = Get<Guid>("FacilitySpecificOutputId");
            item.GraphMode = Get<GraphMode>("GraphMode");
            item.Name = Get<string>("Name");
            item.SetSerializedContent(Get<string>("SerializedContent"));
            item.StartingHeightMagnification = Get<decimal>("StartingHeightMagnification");
            item.ThemeAccessLevel = Get<ThemeAccessLevel>("ThemeAccessLevel");
            item.ThemeType = Get<ThemeOutput>("ThemeType");
            item.UserProfileId = Get<Guid?>("UserProfileId");
        }
    }
}
