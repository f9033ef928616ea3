using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Query.PropertySources.Results;

namespace Ixrorio.Metadata.MetaFacilities.Installed
{
    public interface IMetaFacilitiesItemToFacilityTypeDataMapper : IPropertyMapper<MetaFacilitiesItem, FacilityTypeData>
    {
    }
}
