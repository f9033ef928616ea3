using System;
using System.Collections.Generic;
using Meldemex.Core.Data;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaSpecification.Model.DataReaders
{
    /// <summary>
    /// Reads FacilitySpecificOutputAddition rows by column name. The entity sets its members only
    /// through its constructor and protected setters, so each row is built as a Row, which is the
    /// entity itself; the facility codes stay in their serialized form (SerializedFacilityCodes).
    /// </summary>
    public class FacilitySpecificOutputAdditionDtoReader : DtoDataReaderBase<FacilitySpecificOutputAdditionDtoReader.Row>, IDtoDataReader<FacilitySpecificOutputAddition>
    {
        protected override void Fill(Row item)
        {
            item.Set(Get<Guid>("Id"), Get<OutputClassType>("OutputClassType"), Get<OutputMedium>("OutputMedium"),
                Get<FacilitySpecificOutputTypeMode>("FacilitySpecificOutputTypeMode"), Get<Guid>("FacilitySpecificOutputId"),
                Get<Guid>("FacilitySpecificOutputInstanceId"), Get<string>("SerializedFacilityCodes"));
        }

        FacilitySpecificOutputAddition IDtoDataReader<FacilitySpecificOutputAddition>.Read() { return Read(); }

        IEnumerable<FacilitySpecificOutputAddition> IDtoDataReader<FacilitySpecificOutputAddition>.ReadAll() { return ReadAll(); }

        public class Row : FacilitySpecificOutputAddition
        {
            public void Set(Guid id, OutputClassType outputClassType, OutputMedium outputMedium, FacilitySpecificOutputTypeMode typeMode,
                Guid facilitySpecificOutputId, Guid facilitySpecificOutputInstanceId, string serializedFacilityCodes)
            {
                Id = id;
                OutputClassType = outputClassType;
                OutputMedium = outputMedium;
                FacilitySpecificOutputTypeMode = typeMode;
                FacilitySpecificOutputId = facilitySpecificOutputId;
                FacilitySpecificOutputInstanceId = facilitySpecificOutputInstanceId;
                SetSerializedFacilityCodes(serializedFacilityCodes);
            }
        }
    }
}
