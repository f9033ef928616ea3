/*
 * Produces pick list items for scheduling types that are not hidden and whose base facility code
 * appears among the rendered data context's facility code tokens. Each item's value is the type's
 * Id as text, and its description is the type's name.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.PickLists;
using Ixrorio.Metadata.MetaScheduling;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class SchedulingFacilityTypeDefaultIdPicklistItemsProvider : ISchedulingFacilityTypeDefaultIdPicklistItemsProvider
    {
        private readonly IRenderedDataContext _matrixSpecificationWrapper;
        private readonly IMetaSchedulingTypeProvider _metaSchedulingTypeProvider;

        public SchedulingFacilityTypeDefaultIdPicklistItemsProvider(
            IRenderedDataContext matrixSpecificationWrapper,
            IMetaSchedulingTypeProvider metaSchedulingTypeProvider)
        {
            _matrixSpecificationWrapper = matrixSpecificationWrapper;
            _metaSchedulingTypeProvider = metaSchedulingTypeProvider;
        }

        public IEnumerable<PickListItem> GetSchedulingFacilityTypeDefaultIdPicklistItems()
        {
            IEnumerable<string> facilityCodes =
                _matrixSpecificationWrapper.FacilityCodes.Select(fc => fc.Token);

            // Nothing is filtered until the result is enumerated. The facilityCodes projection is
            // re-enumerated for each scheduling type tested, and the whole filter runs again on
            // every enumeration of the result.
            return _metaSchedulingTypeProvider.GetSchedulingTypes().Where(
                st => facilityCodes.Contains(st.BaseFacilityCode) && !st.Hide)
                .Select(x => new PickListItem(x.Id.ToString(), x.SchedulingTypeName));
        }
    }
}
