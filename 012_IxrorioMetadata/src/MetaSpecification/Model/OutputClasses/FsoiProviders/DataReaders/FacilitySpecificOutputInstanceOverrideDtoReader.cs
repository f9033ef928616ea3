using System;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders.DataReaders
{
    /// <summary>
    /// Reads FacilitySpecificOutputInstanceOverride rows by column name.
    /// </summary>
    public class FacilitySpecificOutputInstanceOverrideDtoReader : DtoDataReaderBase<FacilitySpecificOutputInstanceOverride>
    {
        protected override void Fill(FacilitySpecificOutputInstanceOverride item)
        {
            item.Id = Get<Guid>("Id");
            item.FsoInstanceId = Get<Guid>("FSOInstanceId");
            item.SerializedFilterDefinition = Get<string>("SerializedFilterDefinition");
        }
    }
}
