/*
 * Holds one pick list's display settings and its items, and hands out ordered views of those
 * items. Every read goes through GetSortedPickListItems, which orders the items by SortOrder.
 * GetPickListItems appends an OTHER entry when AllowOther is set. GetActiveItems and
 * GetDeprecatedItems filter on IsDeprecated. DeprecateItem changes the item objects themselves, so
 * later reads see the change only if the supplied sequence yields the same objects each time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.PickLists
{
	public class PickListDefinition : INotifyPropertyChanged
	{
		private readonly IEnumerable<PickListItem> _items;

		/// <summary>
		/// Convenience overload that passes multiSelectOtherWidth null, isMultiColumn false,
		/// canIncludeDefaultItem true, and leaves the dynamic-list parameters at their defaults.
		/// </summary>
		public PickListDefinition(Type keyType, PickListItemDisplayStyle readStyle, PickListItemDisplayStyle editStyle, bool allowMultiSelect, bool allowOther, bool isBuildOnFocus, PickListSortOrder sortOrder, IEnumerable<PickListItem> items)
			: this(keyType, readStyle, editStyle, allowMultiSelect, allowOther, isBuildOnFocus, sortOrder, items, null, false, true)
		{
		}

		public event PropertyChangedEventHandler PropertyChanged = delegate { };

		public PickListDefinition(Type keyType, PickListItemDisplayStyle readStyle, PickListItemDisplayStyle editStyle, bool allowMultiSelect, bool allowOther, bool isBuildOnFocus, PickListSortOrder sortOrder, IEnumerable<PickListItem> items, int? multiSelectOtherWidth, bool isMultiColumn, bool canIncludeDefaultItem=true, bool isDynamicPickList = false, string dynamicPickListParent = null)
		{
			KeyType = keyType;
			ReadStyle = readStyle;
			EditStyle = editStyle;
			AllowMultiSelect = allowMultiSelect;
			AllowOther = allowOther;
			IsBuildOnFocus = isBuildOnFocus;
			SortOrder = sortOrder;
			MultiSelectOtherWidth = multiSelectOtherWidth;
			// Starts with an item whose key and display are both empty. SetDefaultValueItem can
			// replace it.
			DefaultValueItem = new PickListItem("", "");
			CanIncludeDefaultItem = canIncludeDefaultItem;
			_items = items;
			IsMultiColumn = isMultiColumn;
			IsDynamicPickList = isDynamicPickList;
			// Splits on '.': "Visit.Status" gives parent "Visit" and property "Status". Any text
			// after a second dot is dropped, and a value with no dot throws
			// IndexOutOfRangeException.
			DynamicPickListParent = dynamicPickListParent == null ? null : new MetaPropertyKey(new MetaParentKey(dynamicPickListParent.Split('.')[0]), dynamicPickListParent.Split('.')[1]);
		}

		public bool IsMultiColumn { get; private set; }

		public Type KeyType { get; private set; }

		public PickListItemDisplayStyle ReadStyle { get; private set; }

		public PickListItemDisplayStyle EditStyle { get; private set; }

		public bool AllowMultiSelect { get; private set; }

		public bool AllowOther { get; private set; }

		public bool IsBuildOnFocus { get; private set; }

		public PickListSortOrder SortOrder { get; private set; }

		public int? MultiSelectOtherWidth { get; private set; }

		public bool IsDynamicallyBuilt { get; private set; }

		public bool IsDynamicPickList { get; private set; }

		public MetaPropertyKey DynamicPickListParent { get; private set; }

		public PickListItem DefaultValueItem { get; private set; }

		public bool CanIncludeDefaultItem { get; private set; }
		
		public IEnumerable<PickListItem> GetPickListItems()
		{
			var sortedItems = GetSortedPickListItems();
			// OTHER is appended after sorting, so it stays last whatever the SortOrder is.
			return AllowOther
				? sortedItems.Concat(new PickListItem(PickListConstants.OtherKey, string.Empty).WrapInEnumerable())
				: sortedItems;
		}

		IEnumerable<PickListItem> GetSortedPickListItems()
		{
			IEnumerable<PickListItem> sortedItems = _items;
			// Value sorts by Key and Description sorts by Display, each copied into an array. Any
			// other SortOrder returns _items unchanged, in source order.
			switch (SortOrder)
			{
				case PickListSortOrder.Value:
					sortedItems = _items.OrderByNumeric(pki => pki.Key).ToArray();
					break;
				case PickListSortOrder.Description:
					sortedItems = _items.OrderByNumeric(pki => pki.Display).ToArray();
					break;
			}
			return sortedItems;
		}

		public IEnumerable<PickListItem> GetPickListItemsExcludingOther()
		{
			return GetSortedPickListItems();
		}

		public IEnumerable<PickListItem> GetActiveItems(bool excludeOther = false)
		{
			var items = excludeOther
			            	? GetPickListItemsExcludingOther()
			            	: GetPickListItems();
			items = items.Where(x => !x.IsDeprecated);
			return items;
		}

		public IEnumerable<PickListItem> GetDeprecatedItems()
		{
			return GetPickListItems().Where(x => x.IsDeprecated);
		}

		public void FlagAsDinamicallyBuilt()
		{
			IsDynamicallyBuilt = true;
		}

		public void FlagAsEntryRequired()
		{
			// This method has no counterpart, so once called, CanIncludeDefaultItem stays false.
			CanIncludeDefaultItem = false;
		}

		public void SetDefaultValueItem(PickListItem defaultValueItem)
		{
			// A null argument is ignored and the current default item is kept.
			if (defaultValueItem != null)
				DefaultValueItem = defaultValueItem;
		}

		public void DeprecateItem(string key, DateTime deprecationDate)
		{
			// Deprecates every item whose key matches, not only the first one.
			foreach (var pickListItem in _items.Where(pli => pli.Key == key))
			{
				pickListItem.Deprecate(deprecationDate);
			}
		}
	}
}
