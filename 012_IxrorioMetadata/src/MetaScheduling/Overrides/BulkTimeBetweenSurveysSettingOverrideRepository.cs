using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// Reads every row of the TimeBetweenSurveysSettingOverride table.
    /// </summary>
    public class BulkTimeBetweenSurveysSettingOverrideRepository : IBulkTimeBetweenSurveysSettingOverrideRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<TimeBetweenSurveysSettingOverride> _dtoDataReader;

        public BulkTimeBetweenSurveysSettingOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<TimeBetweenSurveysSettingOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public TimeBetweenSurveysSettingOverride[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, " SELECT Id, EarlySurveyLimitDays, GracePeriod, GracePeriodUnit, Hide, IncludeDelinquentWithinDays, IsOverride, MinimumPercentScheduled, MultYearSurveyStart, RequiredInspectionsPerCalendarYear, TargetMonth, TargetYear, TimeBetweenSurveysId FROM TimeBetweenSurveysSettingOverride ");
        }
    }
}
