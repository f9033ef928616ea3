using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// Reads every row of the HierarchyLevelScheduleSettingOverride table.
    /// </summary>
    public class BulkHierarchyLevelScheduleSettingOverrideRepository : IBulkHierarchyLevelScheduleSettingOverrideRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<HierarchyLevelScheduleSettingOverride> _dtoDataReader;

        public BulkHierarchyLevelScheduleSettingOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<HierarchyLevelScheduleSettingOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public HierarchyLevelScheduleSettingOverride[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, " SELECT Id, EarlySurveyLimitDays, GracePeriod, GracePeriodUnit, HierarchyId, SchedulingTypeId, SelectedMethod, TargetMonth, TargetYear, TimeBetweenSurveysId FROM HierarchyLevelScheduleSettingOverride ");
        }
    }
}
