using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    /// <summary>
    /// Repository over the TimeBetweenSurveysSettingAddition table.
    /// </summary>
    public class TimeBetweenSurveysSettingAdditionRepository : ITimeBetweenSurveysSettingAdditionRepository
    {
        private const string Table = "TimeBetweenSurveysSettingAddition";
        private const string SelectAll = " SELECT Id, EarlySurveyLimitDays, GracePeriod, GracePeriodUnit, IncludeDelinquentWithinDays, MinimumPercentScheduled, MultYearSurveyStart, RequiredInspectionsPerCalendarYear, TargetMonth, TargetYear, TimeBetweenSurveys, TimeBetweenSurveysUnit FROM TimeBetweenSurveysSettingAddition ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<TimeBetweenSurveysSettingAddition> _dtoDataReader;

        public TimeBetweenSurveysSettingAdditionRepository(IDbCommandFactory commandFactory, IDtoDataReader<TimeBetweenSurveysSettingAddition> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public TimeBetweenSurveysSettingAddition Create(TimeBetweenSurveysSettingAddition entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { EarlySurveyLimitDays = entity.EarlySurveyLimitDays, GracePeriod = entity.GracePeriod, GracePeriodUnit = entity.GracePeriodUnit, IncludeDelinquentWithinDays = entity.IncludeDelinquentWithinDays, MinimumPercentScheduled = entity.MinimumPercentScheduled, MultYearSurveyStart = entity.MultYearSurveyStart, RequiredInspectionsPerCalendarYear = entity.RequiredInspectionsPerCalendarYear, TargetMonth = entity.TargetMonth, TargetYear = entity.TargetYear, TimeBetweenSurveys = entity.TimeBetweenSurveys, TimeBetweenSurveysUnit = entity.TimeBetweenSurveysUnit });
            return entity;
        }

        public void Update(TimeBetweenSurveysSettingAddition entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { EarlySurveyLimitDays = entity.EarlySurveyLimitDays, GracePeriod = entity.GracePeriod, GracePeriodUnit = entity.GracePeriodUnit, IncludeDelinquentWithinDays = entity.IncludeDelinquentWithinDays, MinimumPercentScheduled = entity.MinimumPercentScheduled, MultYearSurveyStart = entity.MultYearSurveyStart, RequiredInspectionsPerCalendarYear = entity.RequiredInspectionsPerCalendarYear, TargetMonth = entity.TargetMonth, TargetYear = entity.TargetYear, TimeBetweenSurveys = entity.TimeBetweenSurveys, TimeBetweenSurveysUnit = entity.TimeBetweenSurveysUnit });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public TimeBetweenSurveysSettingAddition[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public TimeBetweenSurveysSettingAddition[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll);
        }
    }
}
