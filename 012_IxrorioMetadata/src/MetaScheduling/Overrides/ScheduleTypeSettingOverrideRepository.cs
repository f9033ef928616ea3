using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// Repository over the ScheduleTypeSettingOverride table.
    /// </summary>
    public class ScheduleTypeSettingOverrideRepository : IScheduleTypeSettingOverrideRepository
    {
        private const string Table = "ScheduleTypeSettingOverride";
        private const string SelectAll = " SELECT Id, AutoSelectExpression, DueDateCalculationMethod, EarlySurveyLimitDays, GracePeriod, GracePeriodUnit, Hide, IncludeDelinquentWithinDays, LevelWorkLoad, MinimumPercentScheduled, MultYearSurveyStart, OnlyHighestPriorityDueIsScheduled, PercentNeededToCompleteSurvey, RequiredInspectionsPerCalendarYear, SchedulingPriority, SchedulingTypeId, SchedulingTypeName, SelectedMethod, SurveySeasonEndMonth, SurveySeasonStartMonth, TargetMonth, TargetYear, TimeBetweenSurveysId FROM ScheduleTypeSettingOverride ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<ScheduleTypeSettingOverride> _dtoDataReader;

        public ScheduleTypeSettingOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<ScheduleTypeSettingOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public ScheduleTypeSettingOverride Create(ScheduleTypeSettingOverride entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { AutoSelectExpression = entity.AutoSelectExpression, DueDateCalculationMethod = entity.DueDateCalculationMethod, EarlySurveyLimitDays = entity.EarlySurveyLimitDays, GracePeriod = entity.GracePeriod, GracePeriodUnit = entity.GracePeriodUnit, Hide = entity.Hide, IncludeDelinquentWithinDays = entity.IncludeDelinquentWithinDays, LevelWorkLoad = entity.LevelWorkLoad, MinimumPercentScheduled = entity.MinimumPercentScheduled, MultYearSurveyStart = entity.MultYearSurveyStart, OnlyHighestPriorityDueIsScheduled = entity.OnlyHighestPriorityDueIsScheduled, PercentNeededToCompleteSurvey = entity.PercentNeededToCompleteSurvey, RequiredInspectionsPerCalendarYear = entity.RequiredInspectionsPerCalendarYear, SchedulingPriority = entity.SchedulingPriority, SchedulingTypeId = entity.SchedulingTypeId, SchedulingTypeName = entity.SchedulingTypeName, SelectedMethod = entity.SelectedMethod, SurveySeasonEndMonth = entity.SurveySeasonEndMonth, SurveySeasonStartMonth = entity.SurveySeasonStartMonth, TargetMonth = entity.TargetMonth, TargetYear = entity.TargetYear, TimeBetweenSurveysId = entity.TimeBetweenSurveysId });
            return entity;
        }

        public void Update(ScheduleTypeSettingOverride entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { AutoSelectExpression = entity.AutoSelectExpression, DueDateCalculationMethod = entity.DueDateCalculationMethod, EarlySurveyLimitDays = entity.EarlySurveyLimitDays, GracePeriod = entity.GracePeriod, GracePeriodUnit = entity.GracePeriodUnit, Hide = entity.Hide, IncludeDelinquentWithinDays = entity.IncludeDelinquentWithinDays, LevelWorkLoad = entity.LevelWorkLoad, MinimumPercentScheduled = entity.MinimumPercentScheduled, MultYearSurveyStart = entity.MultYearSurveyStart, OnlyHighestPriorityDueIsScheduled = entity.OnlyHighestPriorityDueIsScheduled, PercentNeededToCompleteSurvey = entity.PercentNeededToCompleteSurvey, RequiredInspectionsPerCalendarYear = entity.RequiredInspectionsPerCalendarYear, SchedulingPriority = entity.SchedulingPriority, SchedulingTypeId = entity.SchedulingTypeId, SchedulingTypeName = entity.SchedulingTypeName, SelectedMethod = entity.SelectedMethod, SurveySeasonEndMonth = entity.SurveySeasonEndMonth, SurveySeasonStartMonth = entity.SurveySeasonStartMonth, TargetMonth = entity.TargetMonth, TargetYear = entity.TargetYear, TimeBetweenSurveysId = entity.TimeBetweenSurveysId });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public ScheduleTypeSettingOverride[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public ScheduleTypeSettingOverride[] GetBySchedulingTypeId(params Guid[] schedulingTypeIds)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, schedulingTypeIds, "SchedulingTypeId");
        }

        public void DeleteBySchedulingTypeId(params Guid[] schedulingTypeIds)
        {
            _commandFactory.DeleteByIds(Table, schedulingTypeIds, "SchedulingTypeId");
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
