using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// Repository over the HierarchyLevelScheduleSettingOverride table.
    /// </summary>
    public class HierarchyLevelScheduleSettingOverrideRepository : IHierarchyLevelScheduleSettingOverrideRepository
    {
        private const string Table = "HierarchyLevelScheduleSettingOverride";
        private const string SelectAll = " SELECT Id, EarlySurveyLimitDays, GracePeriod, GracePeriodUnit, HierarchyId, SchedulingTypeId, SelectedMethod, TargetMonth, TargetYear, TimeBetweenSurveysId FROM HierarchyLevelScheduleSettingOverride ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<HierarchyLevelScheduleSettingOverride> _dtoDataReader;

        public HierarchyLevelScheduleSettingOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<HierarchyLevelScheduleSettingOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public HierarchyLevelScheduleSettingOverride Create(HierarchyLevelScheduleSettingOverride entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { EarlySurveyLimitDays = entity.EarlySurveyLimitDays, GracePeriod = entity.GracePeriod, GracePeriodUnit = entity.GracePeriodUnit, HierarchyId = entity.HierarchyId, SchedulingTypeId = entity.SchedulingTypeId, SelectedMethod = entity.SelectedMethod, TargetMonth = entity.TargetMonth, TargetYear = entity.TargetYear, TimeBetweenSurveysId = entity.TimeBetweenSurveysId });
            return entity;
        }

        public void Update(HierarchyLevelScheduleSettingOverride entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { EarlySurveyLimitDays = entity.EarlySurveyLimitDays, GracePeriod = entity.GracePeriod, GracePeriodUnit = entity.GracePeriodUnit, HierarchyId = entity.HierarchyId, SchedulingTypeId = entity.SchedulingTypeId, SelectedMethod = entity.SelectedMethod, TargetMonth = entity.TargetMonth, TargetYear = entity.TargetYear, TimeBetweenSurveysId = entity.TimeBetweenSurveysId });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public HierarchyLevelScheduleSettingOverride[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public void DeleteBySchedulingTypeId(params Guid[] schedulingTypeId)
        {
            _commandFactory.DeleteByIds(Table, schedulingTypeId, "SchedulingTypeId");
        }

        public HierarchyLevelScheduleSettingOverride[] GetBySchedulingTypeIdAndHierarchyId(Guid schedulingTypeId, Guid hierarchyId)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE SchedulingTypeId = @schedulingTypeId AND HierarchyId = @hierarchyId ",
                new { schedulingTypeId, hierarchyId });
        }

        /// <summary>
        /// One query per pair, in the order given.
        /// </summary>
        public HierarchyLevelScheduleSettingOverride[] GetMultiBySchedulingTypeIdAndHierarchyId(params HierarchyLevelSchedule[] hierarchyLevelScheduleIds)
        {
            return hierarchyLevelScheduleIds.SelectMany(x => GetBySchedulingTypeIdAndHierarchyId(x.SchedulingTypeId, x.HierarchyId)).ToArray();
        }

        public void DeleteByHierarchyId(params Guid[] hierarchyIds)
        {
            _commandFactory.DeleteByIds(Table, hierarchyIds, "HierarchyId");
        }
    }
}
