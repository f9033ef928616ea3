/*
 * Exposes the installed facility items from an IInstalledMetaFacilitiesItemDataLoader. It splits
 * them into top-level types, which have no ParentFacilityCode, and sub-types, which have one.
 * Initialize only forwards to the loader, and GetFacilityTypesData maps the top-level items to
 * FacilityTypeData, flagging each one as installed.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Contracts.Query.PropertySources.Results;
using Ixrorio.Metadata.MetaFacilities.Additions;

namespace Ixrorio.Metadata.MetaFacilities.Installed
{
    [ExcludeFromScan]
    public class InstalledMetaFacilityProvider : IInstalledMetaFacilityProvider
    {
        private readonly IInstalledMetaFacilitiesItemDataLoader dataLoader;
        private readonly IMetaFacilitiesItemToFacilityTypeDataMapper _metaFacilitiesItemToFacilityTypeDataMapper;

        public InstalledMetaFacilityProvider(IInstalledMetaFacilitiesItemDataLoader dataLoader, IMetaFacilitiesItemToFacilityTypeDataMapper metaFacilitiesItemToFacilityTypeDataMapper)
        {
            this.dataLoader = dataLoader;
            this._metaFacilitiesItemToFacilityTypeDataMapper = metaFacilitiesItemToFacilityTypeDataMapper;
        }

        public void Initialize() { dataLoader.Initialize(); }

        //gets the list of facility names i.e Drillstring, FailureMode etc
        public IEnumerable<MetaFacilitiesItem> GetFacilityTypes() { return dataLoader.GetMetaFacilitiesItems().Where(x => x.ParentFacilityCode == null); }

        /// <summary>
        /// This is the complement of GetFacilityTypes, so each loader item lands in exactly one of
        /// the two results.
        /// </summary>
        public IEnumerable<MetaFacilitiesItem> GetSubFacilityTypes() { return dataLoader.GetMetaFacilitiesItems().Where(x => x.ParentFacilityCode != null); }

        public IEnumerable<FacilityTypeData> GetFacilityTypesData()
        {
            // ToArray fixes the mapped objects so that the IsInstalled flags set below stay on the
            // returned instances. A lazy Select would map fresh objects, without the flag, on
            // every enumeration.
            var facilityTypes = GetFacilityTypes().Select(x => _metaFacilitiesItemToFacilityTypeDataMapper.Map(x)).ToArray();

            //these facility types are installed
            foreach (var facilityType in facilityTypes) { facilityType.IsInstalled = true; }

            return facilityTypes;
        }
    }
}
