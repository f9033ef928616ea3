using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Resolvers
{
    public interface IFacilityCodeToFacilityListItemMapper : IPropertyMapper<FacilityCode, FacilityListItem>
    {
    }
}
