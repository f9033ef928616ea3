using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// Reads every row of the ScheduleDefinitionOverride table.
    /// </summary>
    public class BulkScheduleDefinitionOverrideRepository : IBulkScheduleDefinitionOverrideRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<ScheduleDefinitionOverride> _dtoDataReader;

        public BulkScheduleDefinitionOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<ScheduleDefinitionOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public ScheduleDefinitionOverride[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, " SELECT Id, ScheduleByRightOfWay, ScheduleDefinitionId, ScheduleName, ScheduleTypeSettingIdList FROM ScheduleDefinitionOverride ");
        }
    }
}
