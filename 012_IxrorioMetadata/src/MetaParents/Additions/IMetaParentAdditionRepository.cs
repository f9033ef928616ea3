/*
 * Repository for meta parent additions: the shared entity, write, delete and bulk query contracts,
 * plus lookup and caption update by a facility type given as a string.
 */
using Ixrorio.Core.Domain;


namespace Ixrorio.Metadata.MetaParents.Additions
{
    public interface IMetaParentAdditionRepository : IEntityRepository<MetaParentAddition>,
    IIdQueryableRepository<MetaParentAddition>, IWriteableRepository<MetaParentAddition>,
    IDeleteRepository, IBulkQueryableEntityRepository<MetaParentAddition>
    {
        void UpdateCaptionByFacilityType(string facilityType, string updatedCaption);
        MetaParentAddition[] GetByFacilityType(string facilityType);
    }
}
