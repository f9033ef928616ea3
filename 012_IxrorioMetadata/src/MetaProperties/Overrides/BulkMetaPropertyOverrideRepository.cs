using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaProperties.Overrides
{
    /// <summary>
    /// Reads every row of the PropertyOverride table.
    /// </summary>
    public class BulkMetaPropertyOverrideRepository : IBulkMetaPropertyOverrideRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<MetaPropertyOverride> _dtoDataReader;

        public BulkMetaPropertyOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<MetaPropertyOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public MetaPropertyOverride[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, " SELECT AttributeName, Id, ParentName, PropertyName, Value FROM PropertyOverride ");
        }
    }
}
