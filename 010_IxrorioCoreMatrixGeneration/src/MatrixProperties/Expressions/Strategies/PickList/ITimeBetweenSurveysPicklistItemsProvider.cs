/*
 * Supplies the pick list items for time between surveys and takes no arguments.
 */
using System.Collections.Generic;
using Meldemex.Core.Container;
using Ixrorio.Core.PickLists;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public interface ITimeBetweenSurveysPicklistItemsProvider
    {
        IEnumerable<PickListItem> GetTimeBetweenSurveysPicklistItems();
    }
}
