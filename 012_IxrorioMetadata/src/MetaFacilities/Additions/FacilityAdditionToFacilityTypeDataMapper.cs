/*
 * Copies a FacilityAddition field by field into a new FacilityTypeData: id, code, names, module,
 * order, and the routable, schedulable, range-data and field-computer flags. Its deletion flag and
 * created and last-update stamps are not carried over.
 */
using System;
using Ixrorio.Contracts.Query.PropertySources.Results;
using IFacilityAdditionToFacilityTypeDataMapper = Ixrorio.Metadata.MetaFacilities.Additions.IFacilityAdditionToFacilityTypeDataMapper;
using FacilityAddition = Ixrorio.Metadata.MetaFacilities.Additions.FacilityAddition;

namespace Ixrorio.Metadata.MetaFacilities.Additions
{
    public class FacilityAdditionToFacilityTypeDataMapper : IFacilityAdditionToFacilityTypeDataMapper
    {
        public FacilityTypeData Map(FacilityAddition source)
        {
            if (source == null) throw new ArgumentNullException("source");
            // IsInstalled is not set here, so it keeps its default. InstalledMetaFacilityProvider
            // is the one that marks its results as installed.
            return new FacilityTypeData
            {
                Id = source.Id,
                FacilityCode = source.FacilityCode,
                Name = source.Name,
                Module = source.Module,
                Order = source.Order,
                LongName = source.LongName,
                ShortName = source.ShortName,
                IsRoutable = source.IsRoutable,
                IsSchedulable = source.IsSchedulable,
                IsRangeData = source.IsRangeData,
                IsSendableToFieldComputer = source.IsSendableToFieldComputer
            };
        }
    }
}
