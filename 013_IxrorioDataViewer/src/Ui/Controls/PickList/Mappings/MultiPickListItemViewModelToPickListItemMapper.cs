/*
 * Turns a multi-select item view model back into a core PickListItem. Only Key and Display are
 * copied; any other PickListItem property keeps what the new object was created with.
 */
using Meldemex.Core.Mapper;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    public class MultiPickListItemViewModelToPickListItemMapper : IPropertyMapper<MultiPickListItemViewModel, PickListItem>, IMultiPickListItemViewModelToPickListItemMapper
    {
        /// <summary>
        /// There is no null check, so a null source throws NullReferenceException on the first
        /// property read.
        /// </summary>
        public PickListItem Map(MultiPickListItemViewModel source)
        {
            return new PickListItem
            {
                Key = source.Key,
                Display = source.Display
            };
        }
    }
}
