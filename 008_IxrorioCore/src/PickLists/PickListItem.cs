/*
 * One entry of a pick list: a key, display text, optional deprecation date, values to apply on
 * selection and filter data. Equality uses the key and the deprecation state, and also the display
 * text when the key is "OTHER"; the hash uses the same key and state. Deprecation is one-way: once
 * a date is set, Deprecate keeps it.
 */
using System;
using Meldemex.Core.Extensions;

namespace Ixrorio.Core.PickLists
{
    public class PickListItem : IEquatable<PickListItem>
    {

        public string Key { get; set; }

        public string Display { get; set; }

        public DateTime? DeprecationDate { get; private set; }

        public string[] ValuesWhenSelecting { get; set; }

        public string FilterData { get; set; }

        /// <summary>
        /// Uses empty strings, not null, for key and display.
        /// </summary>
        public PickListItem()
            : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Chains to the full constructor with no date, no values and no filter data.
        /// </summary>
        public PickListItem(string key, string display)
            : this(key, display, null, null)
        {
        }

        public PickListItem(string key, string display, string filterData)
            : this(key, display, null, null, filterData)
        {
        }


        /// <summary>
        /// This constructor leaves ValuesWhenSelecting and FilterData null.
        /// </summary>
        public PickListItem(string key, string display, DateTime? deprecationDate)
        {
            Key = key;
            Display = display;
            DeprecationDate = deprecationDate;
        }

        public PickListItem(string key, string display, DateTime? deprecationDate, string[] valuesWhenSelecting, string filterData = null)
        {
            Key = key;
            Display = display;
            DeprecationDate = deprecationDate;
            ValuesWhenSelecting = valuesWhenSelecting;
            FilterData = filterData;
        }

        /// <summary>
        /// The comparison is exact and case-sensitive.
        /// </summary>
        public bool IsOther { get { return Key == "OTHER"; } }

        /// <summary>
        /// Only whether a date exists matters, not its value, so a future date still counts as
        /// deprecated.
        /// </summary>
        public bool IsDeprecated { get { return DeprecationDate.HasValue; } }

        /// <summary>
        /// A second call keeps the first date.
        /// </summary>
        public virtual void Deprecate(DateTime deprecationDate)
        {
            if (!DeprecationDate.HasValue)
                DeprecationDate = deprecationDate;
        }

        public override string ToString()
        {
            return "{0} {1} {2}".FormatWith(Key, Display, DeprecationDate);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            var other = obj as PickListItem;
            return Equals(other);
        }

        public bool Equals(PickListItem other)
        {
            if (ReferenceEquals(other, null))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Keys must match, so the display check applies exactly when both keys are "OTHER".
            // ("OTHER","Blue") and ("OTHER","Red") are unequal, while ("A","Blue") and ("A","Red")
            // are equal.
            return other.IsOther
                ? Equals(other.Key, Key) && Equals(other.Display, Display) && other.IsDeprecated.Equals(IsDeprecated)
                : Equals(other.Key, Key) && other.IsDeprecated.Equals(IsDeprecated);
        }

        public override int GetHashCode()
        {
            // Display is left out, which keeps the hash consistent because equal items always
            // share key and deprecation state. A null key with no date gives (1 * 397) ^ 0 = 397.
            // Key is settable, so changing it on an item held in a hash-based collection changes
            // its hash.
            return ((Key != null ? Key.GetHashCode() : 1) * 397) ^ IsDeprecated.GetHashCode();
        }

        public static bool operator ==(PickListItem first, PickListItem second)
        {
            // When either side is null, object.Equals gives true only if both are null.
            if (ReferenceEquals(first, null) || ReferenceEquals(second, null))
                return object.Equals(first, second);

            return first.Equals(second);
        }

        public static bool operator !=(PickListItem first, PickListItem second)
        {
            // The null checks use the overloaded == above, which resolves null operands by
            // reference.
            if (first == null || second == null)
                return !object.Equals(first, second);

            return !first.Equals(second);
        }
    }
}
