/*
 * Repository for facility additions: the shared entity, write, delete and bulk query contracts,
 * plus three extra operations.
 */
using System;
using Ixrorio.Core.Domain;


namespace Ixrorio.Metadata.MetaFacilities.Additions
{
    public interface IFacilityAdditionRepository : IEntityRepository<FacilityAddition>,
    IIdQueryableRepository<FacilityAddition>, IWriteableRepository<FacilityAddition>,
    IDeleteRepository, IBulkQueryableEntityRepository<FacilityAddition>
    {
        void UpdateLastTimeAndLastUserId(Guid facilityAdditionId, Guid? lastUserProfileId);
        /// <summary>
        /// Counts additions by a facility code passed as a plain string.
        /// </summary>
        int GetCountByFacilityCode(string facilityCode);
        FacilityAddition[] GetNotDeleted();
    }
}
