using System;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaParents.Additions.DataReaders
{
    /// <summary>
    /// Reads MetaParentAddition rows by column name. The DataLevel column holds the level's name,
    /// which the data-level converter turns into the DataLevel value; NULL leaves it unset.
    /// </summary>
    public class MetaParentAdditionDtoReader : DtoDataReaderBase<MetaParentAddition>
    {
        private readonly IDataLevelToStringConverter _dataLevelConverter;

        public MetaParentAdditionDtoReader(IDataLevelToStringConverter dataLevelConverter)
        {
            _dataLevelConverter = dataLevelConverter;
        }

        protected override void Fill(MetaParentAddition item)
        {
            item.Id = Get<Guid>("Id");
            item.Parent = Get<string>("Parent");
            item.Name = Get<string>("Name");
            item.FacilityType = Get<string>("FacilityType");
            item.Caption = Get<string>("Caption");
            item.ThreeLetterAlias = Get<string>("ThreeLetterAlias");
            var dataLevel = Get<string>("DataLevel");
            item.DataLevel = dataLevel == null ? (DataLevel?)null : _dataLevelConverter.Convert(dataLevel);
            item.UserCanAddProperties = Get<bool?>("UserCanAddProperties");
            item.AllowChangeLog = Get<bool?>("AllowChangeLog");
        }
    }
}
