/*
 * The keys chosen from a pick list, built either from PickListItem objects or by parsing a
 * delimited string, and turned back into that string by Serialize. Each key is wrapped in the
 * list-item delimiter, and the "OTHER" key also carries its free text after the other-delimiter.
 * Items are held as a lazy LINQ query, so each member re-enumerates it and creates fresh
 * PickListSelectionItem objects; GetItems returns an array snapshot. PropertyChanged starts with a
 * no-op handler, so it is never null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Meldemex.Core.Extensions;

namespace Ixrorio.Core.PickLists
{
    public class PickListSelection : INotifyPropertyChanged
    {
        private readonly IEnumerable<PickListSelectionItem> _items;

        public event PropertyChangedEventHandler PropertyChanged = (o, e) => { };

        public PickListSelection(IEnumerable<PickListItem> pickListItems)
        {
            _items = pickListItems.Select(CreatePickListSelectionItemFromPickListItem);
        }

        public PickListSelection(string serializedSelection)
        {
            // A null string gives an empty selection. An empty string reaches the regex, finds no
            // match and also yields no items.
            if (null == serializedSelection)
            {

                _items = Enumerable.Empty<PickListSelectionItem>();
            }
            else
            {
                // Writing a single-character delimiter as D, "DaDDbD" gives raw captures "a" and
                // "b". Only the first contiguous run of wrapped items is matched, so text after a
                // break in the run is ignored. A raw item cannot contain the delimiter.
                var itemRegex = new Regex("({0}(?<raw>[^{0}]+){0})+".FormatWith(PickListConstants.ListItemDelimiter));
                var match = itemRegex.Match(serializedSelection);
                var rawMatchGroup = match.Groups["raw"];
                var strItems =
                    (from Capture x in rawMatchGroup.Captures
                     select x.Value).Where(x => !x.IsEmpty()).ToArray();

                var items = strItems.Select(CreatePickListSelectionItemFromString);
                _items = items;
            }
        }

        public bool HasOther
        {
            get { return _items.Any(x => x.Key == "OTHER"); }
        }

        public string OtherDisplay
        {
            // Single throws InvalidOperationException when no item, or more than one item, has the
            // key "OTHER", so check HasOther first.
            get { return _items.Single(x => x.Key == "OTHER").DisplayIfKeyIsOther; }
        }

        public IEnumerable<string> GetKeys()
        {
            return _items.Select(x => x.Key);
        }

        public IEnumerable<PickListSelectionItem> GetItems()
        {
            return _items.ToArray();
        }

        public string Serialize()
        {
            var builder = new StringBuilder();

            foreach (var item in _items)
            {

                // Writing the delimiters as D and O, items A and OTHER with text "Blue" serialize
                // to "DADDOTHEROBlueD". The constructor that takes a string parses this back into
                // the same two items.
                if (item.Key == "OTHER")
                    builder.AppendFormat("{0}{1}{2}{3}{0}", PickListConstants.ListItemDelimiter, item.Key, PickListConstants.OtherDelimiter, item.DisplayIfKeyIsOther);
                else
                    builder.AppendFormat("{0}{1}{0}", PickListConstants.ListItemDelimiter, item.Key);

            }

            return builder.ToString();
        }

        public override string ToString()
        {
            return Serialize();
        }

        private static PickListSelectionItem CreatePickListSelectionItemFromPickListItem(PickListItem x)
        {
            return new PickListSelectionItem
            {
                Key = x.Key,
                DisplayIfKeyIsOther = x.Key == "OTHER" ? x.Display : null
            };
        }

        private static PickListSelectionItem CreatePickListSelectionItemFromString(string strValue)
        {
            // Only the first two parts are used, so text after a second other-delimiter is
            // dropped. A part without the delimiter gets a null display, and any key followed by
            // the delimiter gets a display, whether or not the key is "OTHER".
            var splitters = strValue.Split(new[] { PickListConstants.OtherDelimiter });

            return new PickListSelectionItem
            {
                Key = splitters[0],
                DisplayIfKeyIsOther = splitters.Length > 1 ? splitters[1] : null
            };
        }
    }

    /// <summary>
    /// Plain data holder. Built from PickListItems, DisplayIfKeyIsOther is set only for "OTHER";
    /// parsed from a string, it is set whenever the other-delimiter appears.
    /// </summary>
    public class PickListSelectionItem
    {
        public string DisplayIfKeyIsOther { get; set; }
        public string Key { get; set; }
    }
}
