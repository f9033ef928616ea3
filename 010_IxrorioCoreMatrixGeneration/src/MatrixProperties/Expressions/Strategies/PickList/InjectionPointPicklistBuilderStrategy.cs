/*
 * Builds a single-select pick list of injection-point facilities for the facility-id properties of
 * sample, probe and coupon information. Each item is keyed by facility id. Its display combines
 * the right-of-way code and the trimmed relative milepost, and adds the pipe code in square
 * brackets when the facility sits on a parallel pipe. CanBuild accepts only those three keys, and
 * no inherited default is offered.
 */
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Domain.InjectionPoint;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class InjectionPointPicklistBuilderStrategy : IPickListBuilderStrategy
    {
        private readonly IInjectionPointFacilityDataProvider _injectionPointFacilityDataProvider;
        private const bool ALLOW_MULTISELECT = false;

        public InjectionPointPicklistBuilderStrategy(IInjectionPointFacilityDataProvider injectionPointFacilityDataProvider)
        {
            _injectionPointFacilityDataProvider = injectionPointFacilityDataProvider;
        }

        public bool CanBuild(MetaPropertyKey key, PropertyTemplateContext? propertyTemplateContext)
        {
            var facilityIdKeys = new[]
            {
                SamplesInformation.FacilityId,
                ProbeInformation.FacilityId,
                CouponInformation.FacilityId
            };
            // Matches whole keys, not just property names, so a FacilityId property under any
            // other parent is not claimed by this strategy.
            return facilityIdKeys.Contains(key);
        }

        public PickListDefinition BuildDefinition(MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope)
        {
            // The provider is called now, but the projection is deferred and runs again each time
            // the items are enumerated.
            var facilities = _injectionPointFacilityDataProvider.GetInjectionPointFacilityData()
                .Select(
                    facilityData =>
                        new PickListItem
                        {
                            Key = facilityData.FacilityId.ToString(),
                            Display = facilityData.IsParallelPipe
                                ? "{0} [{1}] - {2}".FormatWith(
                                    facilityData.RightOfWayCode,
                                    facilityData.PipeCode,
                                    facilityData.RelativeMilepost.Trim())
                                : "{0} - {1}".FormatWith(facilityData.RightOfWayCode,
                                    facilityData.RelativeMilepost.Trim())
                        }
                );

            return new PickListDefinition(
                keyType: typeof(string),
                readStyle: PickListItemDisplayStyle.ShowDescription,
                editStyle: PickListItemDisplayStyle.ShowDescription,
                allowMultiSelect: false,
                allowOther: false,
                isBuildOnFocus: false,
                sortOrder: PickListSortOrder.Description,
                items: facilities
            );
        }

        public bool AllowMultiSelect(MetaPropertyKey key)
        {
            return ALLOW_MULTISELECT;
        }

        public PickListItem GetDefaultValuePicklistItem(MetaPropertyKey key, object inheritedValue)
        {
            return null;
        }
    }
}
