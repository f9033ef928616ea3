/*
 * Turns a multi-column item view model back into a core PickListItem. It copies Key and Display
 * and copies ValuesWhenSelecting into a new array, or uses an empty array when the source
 * collection is null.
 */
using System;
using System.Linq;
using Meldemex.Core.Mapper;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    public class MultiColumnPickListItemViewModelToPickListItemMapper : IMultiColumnPickListItemViewModelToPickListItemMapper, IPropertyMapper<MultiColumnPickListItemViewModel, PickListItem>
    {
        public PickListItem Map(MultiColumnPickListItemViewModel source)
        {
            // A null source throws here instead of producing an empty item.
            if (source is null)
                throw new ArgumentNullException("source");

            return new PickListItem()
            {
                Display = source.Display,
                Key = source.Key,
                ValuesWhenSelecting = source.ValuesWhenSelecting != null ? source.ValuesWhenSelecting.ToArray() : new string[0]
            };
        }
    }
}
