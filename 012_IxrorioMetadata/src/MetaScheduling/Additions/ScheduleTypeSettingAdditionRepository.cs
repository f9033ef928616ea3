using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    /// <summary>
    /// Repository over the ScheduleTypeSettingAddition table.
    /// </summary>
    public class ScheduleTypeSettingAdditionRepository : IScheduleTypeSettingAdditionRepository
    {
        private const string Table = "ScheduleTypeSettingAddition";
        private const string SelectAll = " SELECT Id, BaseFacilityCode, DueDateCalculationMethod, IsInstalled, LevelWorkLoad, OnlyHighestPriorityDueIsScheduled, PercentNeededToCompleteSurvey, SchedulingPriority, SchedulingTypeName, SelectedMethod, SurveySeasonEndMonth, SurveySeasonStartMonth, TimeBetweenSurveysId FROM ScheduleTypeSettingAddition ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<ScheduleTypeSettingAddition> _dtoDataReader;

        public ScheduleTypeSettingAdditionRepository(IDbCommandFactory commandFactory, IDtoDataReader<ScheduleTypeSettingAddition> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public ScheduleTypeSettingAddition Create(ScheduleTypeSettingAddition entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { BaseFacilityCode = entity.BaseFacilityCode, DueDateCalculationMethod = entity.DueDateCalculationMethod, IsInstalled = entity.IsInstalled, LevelWorkLoad = entity.LevelWorkLoad, OnlyHighestPriorityDueIsScheduled = entity.OnlyHighestPriorityDueIsScheduled, PercentNeededToCompleteSurvey = entity.PercentNeededToCompleteSurvey, SchedulingPriority = entity.SchedulingPriority, SchedulingTypeName = entity.SchedulingTypeName, SelectedMethod = entity.SelectedMethod, SurveySeasonEndMonth = entity.SurveySeasonEndMonth, SurveySeasonStartMonth = entity.SurveySeasonStartMonth, TimeBetweenSurveysId = entity.TimeBetweenSurveysId });
            return entity;
        }

        public void Update(ScheduleTypeSettingAddition entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { BaseFacilityCode = entity.BaseFacilityCode, DueDateCalculationMethod = entity.DueDateCalculationMethod, IsInstalled = entity.IsInstalled, LevelWorkLoad = entity.LevelWorkLoad, OnlyHighestPriorityDueIsScheduled = entity.OnlyHighestPriorityDueIsScheduled, PercentNeededToCompleteSurvey = entity.PercentNeededToCompleteSurvey, SchedulingPriority = entity.SchedulingPriority, SchedulingTypeName = entity.SchedulingTypeName, SelectedMethod = entity.SelectedMethod, SurveySeasonEndMonth = entity.SurveySeasonEndMonth, SurveySeasonStartMonth = entity.SurveySeasonStartMonth, TimeBetweenSurveysId = entity.TimeBetweenSurveysId });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public ScheduleTypeSettingAddition[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public ScheduleTypeSettingAddition[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll);
        }

        public ScheduleTypeSettingAddition[] GetByBaseFacilityCode(string baseFacilityCode)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE BaseFacilityCode = @baseFacilityCode ", new { baseFacilityCode });
        }

        public void DeleteByBaseFacilityCode(string baseFacilityCode)
        {
            _commandFactory.ExecuteCommand(" DELETE FROM " + Table + " WHERE BaseFacilityCode = @baseFacilityCode ", new { baseFacilityCode });
        }

        public bool CheckExistsByBaseFacilityCode(string baseFacilityCode)
        {
            return (int)_commandFactory.ExecuteScalarValue(" SELECT COUNT(*) FROM " + Table + " WHERE BaseFacilityCode = @baseFacilityCode ", new { baseFacilityCode }) > 0;
        }

        public void UpdateSchedulingTypeNameByBaseFacilityCode(string baseFacilityCode, string updatedSchedulingTypeName)
        {
            _commandFactory.ExecuteCommand(" UPDATE " + Table + " SET SchedulingTypeName = @updatedSchedulingTypeName WHERE BaseFacilityCode = @baseFacilityCode ",
                new { baseFacilityCode, updatedSchedulingTypeName });
        }

        /// <summary>
        /// The given ids that have a row here.
        /// </summary>
        public Guid[] GetContainedIds(Guid[] guids)
        {
            return GetById(guids).Select(x => x.Id).ToArray();
        }
    }
}
