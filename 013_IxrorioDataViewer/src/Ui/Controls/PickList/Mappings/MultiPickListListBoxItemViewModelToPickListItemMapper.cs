/*
 * Turns a multi-select list-box item view model back into a core PickListItem. Only Key and
 * Display are copied; IsDeprecated and any other properties keep what the new object was created
 * with.
 */
using Meldemex.Core.Mapper;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    public class MultiPickListListBoxItemViewModelToPickListItemMapper : IPropertyMapper<MultiPickListListBoxItemViewModel, PickListItem>, IMultiPickListListBoxItemViewModelToPickListItemMapper
    {
        public PickListItem Map(MultiPickListListBoxItemViewModel source)
        {
            return new PickListItem
            {
                Key = source.Key,
                Display = source.Display
            };
        }
    }
}
