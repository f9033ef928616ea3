using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Query.PropertySources.Results;

namespace Ixrorio.Metadata.MetaFacilities.Additions
{
    public interface IFacilityAdditionToFacilityTypeDataMapper : IPropertyMapper<FacilityAddition, FacilityTypeData>
    {
    }
}
