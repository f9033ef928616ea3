/*
 * Builds a new PickListDefinition from an existing one, copying the listed settings and optionally
 * swapping in a different item list.
 */
using System.Linq;
using Ixrorio.Core.PickLists;

namespace Ixrorio.DataViewer.Metadata.MetaProperties.Types
{
    public static class PickListDefinitionExtensions
    {
        /// <summary>
        /// A null definition yields an empty string-keyed list with icon styles, no flags set and
        /// no items. Only a null overrideItems falls back to the source items; an empty array gives
        /// a definition with no items.
        /// </summary>
        public static PickListDefinition ToPickListDefinition(this PickListDefinition definition, PickListItem[] overrideItems = null)
        {
            if (definition == null)
                return GetEmptyPickListDefinition();

            var items = overrideItems ?? definition.GetPickListItems().ToArray();

            return new PickListDefinition(
                definition.KeyType,
                definition.ReadStyle,
                definition.EditStyle,
                definition.AllowMultiSelect,
                definition.AllowOther,
                definition.IsBuildOnFocus,
                definition.SortOrder,
                items,
                definition.MultiSelectOtherWidth,
                definition.IsMultiColumn,
                definition.CanIncludeDefaultItem,
                definition.IsDynamicPickList,
                definition.DynamicPickListParent == null ? null : definition.DynamicPickListParent.ToString()
                );
        }

        private static PickListDefinition GetEmptyPickListDefinition()
        {
            return new PickListDefinition(
                typeof(string),
                PickListItemDisplayStyle.Icon,
                PickListItemDisplayStyle.Icon,
                false,
                false,
                false,
                PickListSortOrder.Icon,
                new PickListItem[]{});
        }
    }
}
