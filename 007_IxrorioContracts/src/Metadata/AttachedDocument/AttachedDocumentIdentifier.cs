/*
 * Display-only identifiers whose ToString returns their display text; AttachedDocumentIdentifier
 * also defines a sort order, by Count first and then by ordinal display text.
 */
using System;

using Ixrorio.Contracts.Domain.Bridging.Bullhorn;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Metadata.AttachedDocument
{

    public class SurveySettingsIdentifier : ValueObject<SurveySettingsIdentifier>
    {
        public Guid SurveySettingsId { get; set; }
        public string DisplayText { get; set; }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    public class AttachedDocumentIdentifier : ValueObject<AttachedDocumentIdentifier>, IComparable, IComparable<AttachedDocumentIdentifier>
    {
        public Guid AttachedToId { get; set; }
        public string Parent { get; set; }
        public int Count { get; set; }
        public string CountDisplayText { get; set; }

        public MetaPropertyKey Key { get; set; }

        public override string ToString()
        {
            return CountDisplayText;
        }

        /// <summary>
        /// Null sorts first. Counts 2 and 3 give a negative result, and equal counts fall back to a
        /// case-sensitive ordinal comparison of the text.
        /// </summary>
        public int CompareTo(AttachedDocumentIdentifier other)
        {
            if (ReferenceEquals(this, other))
                return 0;
            if (other == null)
                return 1;

            var countCompare = Count.CompareTo(other.Count);
            if (countCompare != 0)
                return countCompare;

            return string.Compare(CountDisplayText, other.CountDisplayText, StringComparison.Ordinal);
        }

        public int CompareTo(object obj)
        {
            if (ReferenceEquals(this, obj))
                return 0;
            if (obj == null)
                return 1;

            var that = obj as AttachedDocumentIdentifier;
            if (that != null)
                return CompareTo(that);

            // A boxed int is compared with Count alone, so an identifier with Count 4 compared
            // against 4 gives zero whatever its text.
            if (obj is int)
                return Count.CompareTo(obj);

            // Any other object goes to String.CompareTo(object), which accepts only strings or
            // null and throws ArgumentException for anything else.
            return CountDisplayText.CompareTo(obj);
        }
    }
}
