/*
 * Repository of ScheduleTypeSettingAddition entities with bulk querying and with reads, deletes,
 * existence checks and renames keyed by base facility code.
 */
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    public interface IScheduleTypeSettingAdditionRepository : IEntityRepository<ScheduleTypeSettingAddition>,
        IBulkQueryableEntityRepository<ScheduleTypeSettingAddition>
    {
        ScheduleTypeSettingAddition[] GetByBaseFacilityCode(string baseFacilityCode);
        void DeleteByBaseFacilityCode(string baseFacilityCode);
        bool CheckExistsByBaseFacilityCode(string baseFacilityCode);
        /// <summary>
        /// Sets a new scheduling type name on the entries that belong to a base facility code.
        /// </summary>
        void UpdateSchedulingTypeNameByBaseFacilityCode(string baseFacilityCode, string updatedSchedulingTypeName);
        System.Guid[] GetContainedIds(System.Guid[] guids);
    }
}
