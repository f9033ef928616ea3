using System;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders;
using Ixrorio.Metadata.Persistance;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders.DataReaders
{
    /// <summary>
    /// Reads FacilitySpecificOutputInstanceAddition rows by column name.
    /// </summary>
    public class FacilitySpecificOutputInstanceAdditionDtoReader : DtoDataReaderBase<FacilitySpecificOutputInstanceAddition>
    {
        protected override void Fill(FacilitySpecificOutputInstanceAddition item)
        {
            item.Id = Get<Guid>("Id");
            item.Description = Get<string>("Description");
            item.FacilitySpecificOutputId = Get<Guid>("FacilitySpecificOutputId");
            item.IsEmailReport = Get<bool>("IsEmailReport");
            item.Name = Get<string>("Name");
            item.SerializedFilterDefinition = Get<string>("SerializedFilterDefinition");
            item.ThemeAccessLevel = Get<ThemeAccessLevel>("ThemeAccessLevel");
            item.UserProfileId = Get<Guid?>("UserProfileId");
        }
    }
}
