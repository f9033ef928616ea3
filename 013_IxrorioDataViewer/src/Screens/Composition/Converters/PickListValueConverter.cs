/*
 * Translates pick-list values between their stored form and what grid cells display, and back.
 * Convert first checks whether the value's text parses as a Guid, then branches on the exact
 * target type: PickListItem, IEnumerable<PickListItem> or string. Stored strings are split on
 * MultiSelectDelimiter, and each segment is matched to the definition's items by Display or Key,
 * mostly ignoring case; a segment containing OTHER carries free text after OtherDelimiter or
 * OtherDelimiterOption2. ConvertBack wraps UI items in a PickListSelection. Cases that match
 * nothing return the input value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Ixrorio.Core.PickLists;

namespace Ixrorio.DataViewer.Screens.Composition.Converters
{
    /// <summary>
    /// This converter implementation provides the mechanism to convert a 
    /// PickList item to the proper representation through the UI, specifically in this 
    /// instance it will effectively toggle between the key and the display value from the 
    /// perspective of the user/viewer, who by definition would be viewing the "Display" 
    /// property as the user facing part of the PickList
    /// </summary>
    internal class PickListValueConverter : IValueConverter
    {
        /// <summary>
        /// Separates the selected entries in a stored multi-select string; the two delimiters below
        /// separate an OTHER marker from its free text, and the literals in the final string
        /// fallback use the same characters.
        /// </summary>
        private const string MultiSelectDelimiter = "´";
        private const string OtherDelimiter = "µ";
        private const string OtherDelimiterOption2 = "•";
        private readonly PickListDefinition _pickListDefinition;

        /// <summary>
        /// A null definition is accepted; Convert then returns null for every value.
        /// </summary>
        public PickListValueConverter(PickListDefinition pickListDefinition)
        {
            _pickListDefinition = pickListDefinition;
        }

        /// <summary>
        /// Converts the PickList value from a storage context to a UI displayable context
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || _pickListDefinition == null)
            {
                return null;
            }

            var valueAsString = value.ToString();
            var valueAsGuid = Guid.Empty;

            // Target types are compared exactly, so a derived or concrete collection type such as
            // List<PickListItem> takes none of these branches.
            var requiredTypeIsPickListItem = (targetType == typeof (PickListItem));
            var requiredTypeIsIEnumerableOfPickListItems = (targetType == typeof (IEnumerable<PickListItem>));

            // does the stored value resemble a Guid?
            if (Guid.TryParse(valueAsString, out valueAsGuid))
            {
                // A Guid-shaped value is matched only against Key, first exactly, then
                // case-insensitively in the current culture; the first match wins, and with no
                // match the loop ends and the raw value is returned at the end.
                foreach (var pickListItem in _pickListDefinition.GetPickListItems())
                {
                    if (pickListItem.Key == valueAsString ||
                        (!string.IsNullOrEmpty(pickListItem.Key)
                         && string.Equals(pickListItem.Key, valueAsString, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        // return as UI representation
                        if(requiredTypeIsPickListItem)
                        {
                            return pickListItem;
                        }
                        else if(requiredTypeIsIEnumerableOfPickListItems)
                        {
                            return new [] { pickListItem };
                        }
                        else
                        {
                            // For any other target type, including string, the Display text is
                            // returned.
                            return pickListItem.Display;
                        }
                    }
                }
            }
            else
            {
                // Single-item target with a non-Guid value: a PickListItem value reaching here
                // passes through unchanged; otherwise the value's text is matched against Display,
                // and no match returns the raw value.
                if(requiredTypeIsPickListItem)
                {
                    if(value is PickListItem)
                    {
                        return value;
                    }

                    foreach (var pickListItem in _pickListDefinition.GetPickListItems())
                    {
                        if (pickListItem.Display == valueAsString
                            || (!string.IsNullOrEmpty(pickListItem.Display)
                                && string.Equals(pickListItem.Display, valueAsString, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            // return as UI representation
                            return pickListItem;
                        }
                    }
                }
                else
                {
                    if (requiredTypeIsIEnumerableOfPickListItems)
                    {
                        // we want to seek the items from the pickListDefinition that correspond to either the items in the 
                        // listItems in the value or individual items within the value
                        var pickListItems = new List<PickListItem>();
                        // An incoming item collection is normalized to the definition's own items:
                        // each definition item whose Display and Key both equal some incoming item
                        // is kept, in definition order, and unknown incoming items are dropped.
                        var valueAsPickListItems = value as IEnumerable<PickListItem>;

                        // do we have a target value of type IEnumerable<PickListItem>??
                        if (valueAsPickListItems != null)
                        {
                            foreach (var pc in _pickListDefinition.GetPickListItems())
                            {
                                if(valueAsPickListItems.Any(pi=>pi.Display == pc.Display && pi.Key == pc.Key))
                                {
                                    pickListItems.Add(pc);
                                }
                            }

                            return pickListItems;
                        }

                        // the other case is one where we don't have a target value of type IEnumerable<PickListItem>
                        // but rather one that reflects an item within an multiselect selection in the form of a string
                        // in this case, we shall attempt to parse the string and determine which items the storage reflects

                        var splitAtDelimiter = valueAsString.Split(new[] { MultiSelectDelimiter }, StringSplitOptions.RemoveEmptyEntries);

                        // Each definition item is kept when any segment equals its Display or Key
                        // ignoring case; for example, items (1, Red) and (2, Blue) with value
                        // "Red´2" give both items.
                        foreach (var pc in _pickListDefinition.GetPickListItems())
                        {
                            if ((!string.IsNullOrEmpty(pc.Display) && (splitAtDelimiter.Contains(pc.Display)
                                || splitAtDelimiter.Any(val => string.Equals(pc.Display, val, StringComparison.CurrentCultureIgnoreCase))))
                                || (!string.IsNullOrEmpty(pc.Key) && (splitAtDelimiter.Contains(pc.Key)
                                || splitAtDelimiter.Any(val => string.Equals(pc.Key, val, StringComparison.CurrentCultureIgnoreCase)))))
                            {
                                pickListItems.Add(pc);
                            }
                            else if(_pickListDefinition.AllowOther && pc.Key == "OTHER")
                            {
                                var matchingOtherValue = splitAtDelimiter.FirstOrDefault(val => val.Contains("OTHER"));
                                if (matchingOtherValue != null)
                                {
                                    var otherDelimiterSplit = matchingOtherValue.Split(new[] { OtherDelimiter, OtherDelimiterOption2 },
                                                                                       StringSplitOptions.RemoveEmptyEntries);
                                    if (otherDelimiterSplit.Length > 1)
                                    {
                                        // With value "OTHERµGreen" the split gives OTHER and
                                        // Green, so this item's Display becomes Green; a segment
                                        // with no text after the delimiter leaves Display as it
                                        // was, but the item is still added.
                                        pc.Display = otherDelimiterSplit[1];
                                    }
                                    pickListItems.Add(pc);
                                }
                            }
                        }

                        return pickListItems;
                    }
                    else
                    {
                        // Any other target type skips this block and receives the raw value.
                        if (targetType == typeof (string))
                        {
                            var splitAtDelimiter = valueAsString.Split(new[] { MultiSelectDelimiter }, StringSplitOptions.RemoveEmptyEntries);
                            var result = string.Empty;
                            // Multi-select rebuilds the text from Display values in definition
                            // order, joined with MultiSelectDelimiter; with the Red/Blue items
                            // above, "2´Red" becomes "Red´Blue".
                            if (_pickListDefinition.AllowMultiSelect)
                            {
                                foreach (var pc in _pickListDefinition.GetPickListItems())
                                {
                                    if ((!string.IsNullOrEmpty(pc.Display) && splitAtDelimiter.Any(val => string.Equals(pc.Display, val, StringComparison.CurrentCultureIgnoreCase))
                                         || (!string.IsNullOrEmpty(pc.Key) && splitAtDelimiter.Any(val => string.Equals(pc.Key, val, StringComparison.CurrentCultureIgnoreCase)))))
                                    {
                                        result += string.Format("{0}{1}", string.IsNullOrEmpty(result) ? string.Empty : MultiSelectDelimiter, pc.Display);
                                    }
                                    else if (_pickListDefinition.AllowOther && pc.Key == "OTHER")
                                    {
                                        var matchingOtherValue = splitAtDelimiter.FirstOrDefault(val => val.Contains("OTHER"));
                                        if (matchingOtherValue != null)
                                        {
                                            var otherDelimiterSplit = matchingOtherValue.Split(new[] { OtherDelimiter, OtherDelimiterOption2 },
                                                                                               StringSplitOptions.RemoveEmptyEntries);
                                            if (otherDelimiterSplit.Length > 1)
                                            {
                                                pc.Display = otherDelimiterSplit[1];
                                            }
                                            // The OTHER entry is shown with an "OTHER:" prefix, so
                                            // "OTHERµGreen" becomes "OTHER:Green".
                                            result += string.Format("{0}{1}", string.IsNullOrEmpty(result) ? string.Empty : MultiSelectDelimiter, "OTHER:" + pc.Display);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Single select looks only at the first segment and only at items
                                // with both Display and Key set; a Display match, ignoring case in
                                // the invariant culture, is preferred over a Key match.
                                var pickListItem = _pickListDefinition.GetPickListItems().Where(x=> !string.IsNullOrEmpty(x.Display) && !string.IsNullOrEmpty(x.Key)).ToArray();
                                var splitItems = splitAtDelimiter.FirstOrDefault();

                                if(splitItems != null)
                                {
                                    var pickListItemMatch = pickListItem.FirstOrDefault(x=>string.Equals(x.Display, splitItems, StringComparison.InvariantCultureIgnoreCase)) ?? 
                                                            pickListItem.FirstOrDefault(x=>string.Equals(x.Key, splitItems, StringComparison.InvariantCultureIgnoreCase));
                                    if(pickListItemMatch != default(PickListItem))
                                    {
                                        result = (pickListItemMatch.Key == "OTHER:"? "OTHER": string.Empty) + pickListItemMatch.Display;
                                    }
                                }
                            }

                            // An empty result means nothing matched, so the original text is shown
                            // instead.
                            if (!string.IsNullOrEmpty(result))
                            {
                                return result;
                            }

                            // The fallback still rewrites OTHER followed by either delimiter to
                            // "OTHER:", so an unmatched "OTHERµGreen" displays as "OTHER:Green".
                            return !string.IsNullOrEmpty(valueAsString) ? valueAsString.Replace("OTHERµ", "OTHER:").Replace("OTHER•", "OTHER:") : valueAsString;
                        }
                    }
                }
            }

            // Reached by unmatched Guid and single-item lookups and by unhandled target types; the
            // input comes back unchanged.
            return value;
        }

        /// <summary>
        /// Converts the PickList value from a UI context to a storage context
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A single item or an item collection is wrapped in a PickListSelection; anything
            // else, including strings, is returned unchanged.
            if(!(value is PickListItem))
            {
                if(!(value is IEnumerable<PickListItem>))
                {
                    return value;
                }

                return new PickListSelection(value as IEnumerable<PickListItem>);
            }

            return new PickListSelection(new[] {value as PickListItem});
        }
    }
}
