/*
 * Turns a single-select item view model back into a core PickListItem. Only Key and Display are
 * copied onto a newly created PickListItem.
 */
using Meldemex.Core.Mapper;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    public class SinglePickListItemViewModelToPickListItemMapper : ISinglePickListItemViewModelToPickListItemMapper, IPropertyMapper<SinglePickListItemViewModel, PickListItem>
    {
        /// <summary>
        /// A null source is not guarded and throws NullReferenceException on the Key read.
        /// </summary>
        public PickListItem Map(SinglePickListItemViewModel source)
        {
            return new PickListItem
            {
                Key = source.Key,
                Display = source.Display
            };
        }
    }
}
