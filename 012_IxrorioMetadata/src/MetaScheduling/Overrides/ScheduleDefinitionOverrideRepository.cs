using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// Repository over the ScheduleDefinitionOverride table.
    /// </summary>
    public class ScheduleDefinitionOverrideRepository : IScheduleDefinitionOverrideRepository
    {
        private const string Table = "ScheduleDefinitionOverride";
        private const string SelectAll = " SELECT Id, ScheduleByRightOfWay, ScheduleDefinitionId, ScheduleName, ScheduleTypeSettingIdList FROM ScheduleDefinitionOverride ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<ScheduleDefinitionOverride> _dtoDataReader;

        public ScheduleDefinitionOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<ScheduleDefinitionOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public ScheduleDefinitionOverride Create(ScheduleDefinitionOverride entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { ScheduleByRightOfWay = entity.ScheduleByRightOfWay, ScheduleDefinitionId = entity.ScheduleDefinitionId, ScheduleName = entity.ScheduleName, ScheduleTypeSettingIdList = entity.ScheduleTypeSettingIdList });
            return entity;
        }

        public void Update(ScheduleDefinitionOverride entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { ScheduleByRightOfWay = entity.ScheduleByRightOfWay, ScheduleDefinitionId = entity.ScheduleDefinitionId, ScheduleName = entity.ScheduleName, ScheduleTypeSettingIdList = entity.ScheduleTypeSettingIdList });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public ScheduleDefinitionOverride[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public void DeleteByScheduleDefinitionId(Guid scheduleDefinitionId)
        {
            _commandFactory.DeleteByIds(Table, new[] { scheduleDefinitionId }, "ScheduleDefinitionId");
        }

        public ScheduleDefinitionOverride[] GetByScheduleDefinitionId(Guid scheduleDefinitionId)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, new[] { scheduleDefinitionId }, "ScheduleDefinitionId");
        }
    }
}
