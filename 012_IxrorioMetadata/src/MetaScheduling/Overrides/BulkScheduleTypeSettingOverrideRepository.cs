using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// Reads every row of the ScheduleTypeSettingOverride table.
    /// </summary>
    public class BulkScheduleTypeSettingOverrideRepository : IBulkScheduleTypeSettingOverrideRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<ScheduleTypeSettingOverride> _dtoDataReader;

        public BulkScheduleTypeSettingOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<ScheduleTypeSettingOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public ScheduleTypeSettingOverride[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, " SELECT Id, AutoSelectExpression, DueDateCalculationMethod, EarlySurveyLimitDays, GracePeriod, GracePeriodUnit, Hide, IncludeDelinquentWithinDays, LevelWorkLoad, MinimumPercentScheduled, MultYearSurveyStart, OnlyHighestPriorityDueIsScheduled, PercentNeededToCompleteSurvey, RequiredInspectionsPerCalendarYear, SchedulingPriority, SchedulingTypeId, SchedulingTypeName, SelectedMethod, SurveySeasonEndMonth, SurveySeasonStartMonth, TargetMonth, TargetYear, TimeBetweenSurveysId FROM ScheduleTypeSettingOverride ");
        }
    }
}
