/*
 * Splits a filter string into parent/value pairs: clauses are separated by " OR ", each clause by
 * " == ", square brackets are stripped from the parent and single quotes from the value. Both
 * separators are first replaced by the '³' character before splitting, so any '³' already in the
 * filter also splits. For "[Type] == 'Pump' OR .t." the result is (Type, Pump) then (null, .t.).
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public static class DynamicPickListFilterParser
    {
        private const char Seg = '³';

        public static KeyValuePair<string, string>[] Parse(string filter)
        {
            var entries = new List<KeyValuePair<string, string>>();
            if (string.IsNullOrWhiteSpace(filter))
            {
                return entries.ToArray();
            }

            var parentSplitter = filter.Replace(" OR ", Seg.ToString()).Split(Seg);

            foreach (var entry in parentSplitter)
            {
                var childSplitter = entry.Replace(" == ", Seg.ToString()).Split(Seg);
                if (childSplitter.Length >= 1)
                {
                    var parentFilter = string.Empty;
                    var filterEntry = string.Empty;

                    // The literals .t. and .f., matched case-sensitively, become entries with a
                    // null key instead of parent or value text.
                    if (childSplitter[0] == ".t." || childSplitter[0] == ".f.")
                    {
                        entries.Add(new KeyValuePair<string, string>(null, childSplitter[0]));
                    }
                    else
                    {
                        parentFilter = (childSplitter[0] ?? string.Empty).Replace("[", "").Replace("]", "");
                    }

                    if (childSplitter.Length > 1)
                    {
                        if (childSplitter[1] == ".t." || childSplitter[1] == ".f.")
                        {
                            entries.Add(new KeyValuePair<string, string>(null, childSplitter[1]));
                        }
                        else
                        {
                            filterEntry = (childSplitter[1] ?? string.Empty).Replace("'", "");
                        }
                    }

                    // A clause yields a pair only when its parent or its value is non-empty.
                    if (!string.IsNullOrEmpty(parentFilter) || !string.IsNullOrEmpty(filterEntry))
                    {
                        entries.Add(new KeyValuePair<string, string>(parentFilter, filterEntry));
                    }
                }
            }

            return entries.ToArray();
        }
    }
}
