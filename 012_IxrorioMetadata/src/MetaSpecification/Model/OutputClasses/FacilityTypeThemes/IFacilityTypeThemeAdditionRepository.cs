/*
 * Entity and bulk-queryable repository for FacilityTypeThemeAddition that adds a lookup by
 * serialized content string, which returns an array.
 */
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    public interface IFacilityTypeThemeAdditionRepository: IEntityRepository<FacilityTypeThemeAddition>, IBulkQueryableEntityRepository<FacilityTypeThemeAddition>
    {
        FacilityTypeThemeAddition[] GetBySerializedContent(string serializedContent);
    }
}
