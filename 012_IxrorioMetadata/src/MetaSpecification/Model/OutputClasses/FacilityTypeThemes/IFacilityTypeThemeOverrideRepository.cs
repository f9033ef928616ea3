/*
 * Entity and bulk-queryable repository for FacilityTypeThemeOverride that adds a lookup by
 * serialized content string, which returns an array.
 */
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    public interface IFacilityTypeThemeOverrideRepository : IEntityRepository<FacilityTypeThemeOverride>, IBulkQueryableEntityRepository<FacilityTypeThemeOverride>
    {
        FacilityTypeThemeOverride[] GetBySerializedContent(string serializedContent);
    }
}
