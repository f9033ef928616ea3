using System;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetadataSchemaVersion
{
    /// <summary>
    /// Repository over the MetaSchemaVersion table. The row's id is set by the entity (the one
    /// stored row has MetaSchemaVersion.ID), so Create inserts it as given.
    /// </summary>
    public class MetaSchemaVersionRepository : IMetaSchemaVersionRepository
    {
        private const string Table = "MetaSchemaVersion";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<MetaSchemaVersion> _dtoDataReader;

        public MetaSchemaVersionRepository(IDbCommandFactory commandFactory, IDtoDataReader<MetaSchemaVersion> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public MetaSchemaVersion Create(MetaSchemaVersion entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { entity.Id, entity.VersionId });
            return entity;
        }

        public void Update(MetaSchemaVersion entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { entity.VersionId });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public MetaSchemaVersion[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }
    }
}
