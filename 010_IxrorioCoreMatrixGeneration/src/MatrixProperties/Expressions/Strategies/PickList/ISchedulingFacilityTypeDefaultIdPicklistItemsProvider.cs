/*
 * Supplies the pick list items for the scheduling facility type default id and takes no arguments.
 */
using System.Collections.Generic;
using Meldemex.Core.Container;
using Ixrorio.Core.PickLists;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public interface ISchedulingFacilityTypeDefaultIdPicklistItemsProvider
    {
        IEnumerable<PickListItem> GetSchedulingFacilityTypeDefaultIdPicklistItems();
    }
}
