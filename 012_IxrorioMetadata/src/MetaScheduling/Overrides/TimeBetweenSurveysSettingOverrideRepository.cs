using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// Repository over the TimeBetweenSurveysSettingOverride table.
    /// </summary>
    public class TimeBetweenSurveysSettingOverrideRepository : ITimeBetweenSurveysSettingOverrideRepository
    {
        private const string Table = "TimeBetweenSurveysSettingOverride";
        private const string SelectAll = " SELECT Id, EarlySurveyLimitDays, GracePeriod, GracePeriodUnit, Hide, IncludeDelinquentWithinDays, IsOverride, MinimumPercentScheduled, MultYearSurveyStart, RequiredInspectionsPerCalendarYear, TargetMonth, TargetYear, TimeBetweenSurveysId FROM TimeBetweenSurveysSettingOverride ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<TimeBetweenSurveysSettingOverride> _dtoDataReader;

        public TimeBetweenSurveysSettingOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<TimeBetweenSurveysSettingOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public TimeBetweenSurveysSettingOverride Create(TimeBetweenSurveysSettingOverride entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { EarlySurveyLimitDays = entity.EarlySurveyLimitDays, GracePeriod = entity.GracePeriod, GracePeriodUnit = entity.GracePeriodUnit, Hide = entity.Hide, IncludeDelinquentWithinDays = entity.IncludeDelinquentWithinDays, IsOverride = entity.IsOverride, MinimumPercentScheduled = entity.MinimumPercentScheduled, MultYearSurveyStart = entity.MultYearSurveyStart, RequiredInspectionsPerCalendarYear = entity.RequiredInspectionsPerCalendarYear, TargetMonth = entity.TargetMonth, TargetYear = entity.TargetYear, TimeBetweenSurveysId = entity.TimeBetweenSurveysId });
            return entity;
        }

        public void Update(TimeBetweenSurveysSettingOverride entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { EarlySurveyLimitDays = entity.EarlySurveyLimitDays, GracePeriod = entity.GracePeriod, GracePeriodUnit = entity.GracePeriodUnit, Hide = entity.Hide, IncludeDelinquentWithinDays = entity.IncludeDelinquentWithinDays, IsOverride = entity.IsOverride, MinimumPercentScheduled = entity.MinimumPercentScheduled, MultYearSurveyStart = entity.MultYearSurveyStart, RequiredInspectionsPerCalendarYear = entity.RequiredInspectionsPerCalendarYear, TargetMonth = entity.TargetMonth, TargetYear = entity.TargetYear, TimeBetweenSurveysId = entity.TimeBetweenSurveysId });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public TimeBetweenSurveysSettingOverride[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public TimeBetweenSurveysSettingOverride[] GetByTimeBetweenSurveysId(params Guid[] timeBetweenSurveysId)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, timeBetweenSurveysId, "TimeBetweenSurveysId");
        }
    }
}
