namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    using System;
    using Core.Domain;

    /// <summary>
    /// Stores per-hierarchy-level schedule setting overrides.
    /// </summary>
    public interface IHierarchyLevelScheduleSettingOverrideRepository : IEntityRepository<HierarchyLevelScheduleSettingOverride>
    {
        /// <summary>
        /// This method Deletes All ScheduleSettings for a Provided SchedulingType
        /// </summary>
        /// <param name="schedulingTypeId"></param>
        void DeleteBySchedulingTypeId(params Guid[] schedulingTypeId);

        /// <summary>
        /// This method return ScheduleSettings against Hierarchy Level
        /// </summary>
        /// <param name="schedulingTypeId"></param>
        /// <param name="hierarchyId"></param>
        HierarchyLevelScheduleSettingOverride[] GetBySchedulingTypeIdAndHierarchyId(Guid schedulingTypeId, Guid hierarchyId);

        /// <summary>
        /// Gets multiple HierarchyLevelScheduleSettingOverride for any mix and match of the given Guids
        /// </summary>
        /// <param name="hierarchyLevelScheduleIds"></param>
        HierarchyLevelScheduleSettingOverride[] GetMultiBySchedulingTypeIdAndHierarchyId(params HierarchyLevelSchedule[] hierarchyLevelScheduleIds);

        /// <summary>
        /// Deletes every override for the given hierarchy ids, whatever the scheduling type.
        /// </summary>
        void DeleteByHierarchyId(params Guid[] hierarchyIds);
    }
}
