using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    /// <summary>
    /// Reads the schedule definitions the customer added (table ScheduleDefinition).
    /// </summary>
    public class ScheduleDefinitionDataForQueryRepository : IScheduleDefinitionDataForQueryRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<ScheduleDefinitionDataForQuery> _dtoDataReader;

        public ScheduleDefinitionDataForQueryRepository(IDbCommandFactory commandFactory, IDtoDataReader<ScheduleDefinitionDataForQuery> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public ScheduleDefinitionDataForQuery[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, " SELECT Id, ScheduleName, ScheduleByRightOfWay, ScheduleTypeSettingIdList FROM ScheduleDefinition ");
        }
    }
}
