/*
 * Builds a FacilityListItem for a facility code by asking the meta facility provider for four
 * string attributes of that facility and copying them onto a new item. Map rejects a null code,
 * and ConvertCore then makes one provider lookup per attribute.
 */
using System;
using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaFacilities.Installed;

namespace Ixrorio.Metadata.Resolvers
{
    public class FacilityCodeToFacilityListItemMapper : IFacilityCodeToFacilityListItemMapper, IPropertyMapper<FacilityCode, FacilityListItem>
    {
        private readonly MetaFacilities.IMetaFacilityProvider _metaFacilityProvider;

        public FacilityCodeToFacilityListItemMapper(MetaFacilities.IMetaFacilityProvider metaFacilityProvider)
        {
            _metaFacilityProvider = metaFacilityProvider;
        }

        public FacilityListItem Map(FacilityCode source)
        {
            // A null code is rejected before any provider call, so ConvertCore never receives
            // null.
            if (source == null) throw new ArgumentNullException("source");

            var result = new FacilityListItem();
            ConvertCore(source, result);
            return result;
        }

        private void ConvertCore(FacilityCode source, FacilityListItem dest)
        {
            // Each attribute is a separate lookup keyed by the same code, and whatever the
            // provider returns, including null, is copied onto the item unchanged.
            var shortName = _metaFacilityProvider.GetFacilityAttribute<string>(source, mpi => mpi.ShortName);
            var code = _metaFacilityProvider.GetFacilityAttribute<string>(source, mpi => mpi.Code);
            var longName = _metaFacilityProvider.GetFacilityAttribute<string>(source, mpi => mpi.LongName);
            var name = _metaFacilityProvider.GetFacilityAttribute<string>(source, mpi => mpi.Name);

            dest.Code = code;
            dest.Name = name;
            dest.ShortName = shortName;
            dest.LongName = longName;
        }
    }
}
