using System;
using Ixrorio.Contracts.Query.PropertySources.Results;

namespace Ixrorio.Metadata.MetaFacilities.Installed
{
    public class MetaFacilitiesItemToFacilityTypeDataMapper : IMetaFacilitiesItemToFacilityTypeDataMapper
    {
        /// <summary>
        /// The item's Parent is its module. Unset flags map to false and an unset Order to 0; an
        /// installed item has no Id, so Id stays empty.
        /// </summary>
        public FacilityTypeData Map(MetaFacilitiesItem source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return new FacilityTypeData
            {
                FacilityCode = source.Code,
                Name = source.Name,
                Module = source.Parent,
                Order = source.Order.GetValueOrDefault(),
                LongName = source.LongName,
                ShortName = source.ShortName,
                IsRoutable = source.IsRoutable.GetValueOrDefault(),
                IsSchedulable = source.IsSchedulable.GetValueOrDefault(),
                IsRangeData = source.IsRangeData.GetValueOrDefault(),
                IsSendableToFieldComputer = source.IsSendableToFieldComputer.GetValueOrDefault(),
                IsContinous = source.Mode == FacilityTypeMode.continuous
            };
        }
    }
}
