using System;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaParents.Additions
{
    /// <summary>
    /// Repository over the MetaParentAddition table; the data level is stored by name.
    /// </summary>
    public class MetaParentAdditionRepository : IMetaParentAdditionRepository
    {
        private const string Table = "MetaParentAddition";
        private const string SelectAll =
            " SELECT AllowChangeLog, Caption, DataLevel, FacilityType, Id, Name, Parent, ThreeLetterAlias, UserCanAddProperties FROM MetaParentAddition ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<MetaParentAddition> _dtoDataReader;

        public MetaParentAdditionRepository(IDbCommandFactory commandFactory, IDtoDataReader<MetaParentAddition> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public MetaParentAddition Create(MetaParentAddition entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, Columns(entity));
            return entity;
        }

        public void Update(MetaParentAddition entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, Columns(entity));
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public MetaParentAddition[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public bool Exists(Guid guid)
        {
            return (int)_commandFactory.ExecuteScalarValue(" SELECT COUNT(*) FROM " + Table + " WHERE Id = @guid ", new { guid }) > 0;
        }

        public MetaParentAddition[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll);
        }

        public MetaParentAddition[] GetByFacilityType(string facilityType)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE FacilityType = @facilityType ", new { facilityType });
        }

        public void UpdateCaptionByFacilityType(string facilityType, string updatedCaption)
        {
            _commandFactory.ExecuteCommand(" UPDATE " + Table + " SET Caption = @updatedCaption WHERE FacilityType = @facilityType ", new { facilityType, updatedCaption });
        }

        private static object Columns(MetaParentAddition entity)
        {
            return new
            {
                entity.AllowChangeLog, entity.Caption, DataLevel = entity.DataLevel.HasValue ? entity.DataLevel.Value.ToString() : null,
                entity.FacilityType, entity.Name, entity.Parent, entity.ThreeLetterAlias, entity.UserCanAddProperties
            };
        }
    }
}
