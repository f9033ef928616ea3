/*
 * Turns an item's key and display text into a caption according to a display style. The same style
 * table serves both the read style, used when an item is selected, and the edit style, used while
 * a user is choosing.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Core.PickLists
{
	public class PickListDisplayFormatter : IPickListDisplayFormatter
	{
		static readonly Dictionary<PickListItemDisplayStyle, Func<string, string, string>> captionFormatters = new Dictionary<PickListItemDisplayStyle, Func<string, string, string>>
				{
					{ PickListItemDisplayStyle.ShowValue, (key, display) => key },
					{ PickListItemDisplayStyle.ShowDescription, (key, display) => display },
					{ PickListItemDisplayStyle.ShowValueAndDescription, (key, display) => key + " - " + display },
					{ PickListItemDisplayStyle.ShowDescriptionAndValue, (key, display) => display + " - " + key },
					// The handheld's list kinds (pick list, delimited list, scroll list) show the item's display text.
					{ PickListItemDisplayStyle.PickList, (key, display) => display },
					{ PickListItemDisplayStyle.DelimitedList, (key, display) => display },
					{ PickListItemDisplayStyle.ScrollList, (key, display) => display }
				};

		public string DisplayWhenSelected(PickListItemDisplayStyle readStyle, string key, string display)
		{
			// When both key and display are null or empty, the result is an empty string.
			// Otherwise, for example, ShowValueAndDescription with "01" and "Red" gives "01 -
			// Red". A style missing from the table throws KeyNotFoundException.
			return (string.IsNullOrEmpty(key) && string.IsNullOrEmpty(display)) ? string.Empty : captionFormatters[readStyle](key, display);
		}

		public string DisplayWhenSelecting(PickListItemDisplayStyle editStyle, string key, string display)
		{
			return (string.IsNullOrEmpty(key) && string.IsNullOrEmpty(display)) ? string.Empty : captionFormatters[editStyle](key, display);
		}
	}
}
