/*
 * Describes one field placed on a paged form layout: its page, prompt position, line and alignment
 * settings, and the table and field it binds to. Identity is the table and field only, so two
 * descriptors for the same field on different pages compare equal. Type mapping follows the
 * data-type code as in the grid column descriptor but is narrower: pick lists map to string, and
 * only the second reading codes count as readings.
 */
using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Metadata
{
    public class LineDescriptor : IEquatable<LineDescriptor>
    {
        public int PageNumber { get; set; }
        public PromptLocation PromptLocation { get; set; }
        public string Caption { get; set; }
        public string DataType { get; set; }
        public string ReadOnlyFlag { get; set; }
        public string FrameSpecification { get; set; }
        public string Line { get; set; }
        public string Page { get; set; }
        public string SameLine { get; set; }
        public string Alignment { get; set; }
        public string PickListName { get; set; }
        public PickListDefinition PickListDefinition { get; set; }
        public string Table { get; set; }
        public string Field { get; set; }
        public string Version { get; set; }
        public string FacilityCode { get; set; }
        public string VisibilityExpression { get; set; }
        public string IsRequiredField { get; set; }
        public string ExpressionCaption { get; set; }
        public int Order { get; set; }

        public bool Equals(LineDescriptor other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Equals(other.Table, Table) && Equals(other.Field, Field);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The type must match exactly, so an instance of a derived class never compares equal.
            if (obj.GetType() != typeof(LineDescriptor))
            {
                return false;
            }

            return Equals((LineDescriptor) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((Table != null ? Table.GetHashCode() : 0)*397) ^ (Field != null ? Field.GetHashCode() : 0);
            }
        }

        public static bool operator ==(LineDescriptor left, LineDescriptor right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(LineDescriptor left, LineDescriptor right)
        {
            return !Equals(left, right);
        }

        public MetaPropertyKey MetaPropertyKey => LineDescriptorExtensions.MetaPropertyKey(this);

        public bool ReadOnly
        {
            // Both "Y" and "T" mean read-only; any other flag, including null or a lowercase "y",
            // leaves the field editable.
            get { return ReadOnlyFlag == "Y" || ReadOnlyFlag == "T"; }
        }

        public Type DotNetType()
        {
            // DataType must be set, since every check calls a string method on it; "N(8,2)" gives
            // decimal and "N(8)" gives int.
            if (DataType.StartsWith("C(")) return typeof (string);
            if (DataType.StartsWith("N(") && DataType.Contains(",")) return typeof (decimal);
            if (DataType.StartsWith("N(") && !DataType.Contains(",")) return typeof (int);
            if (DataType == "L") return typeof (bool);
            // Pick-list fields are typed as a plain string here, not as an item list.
            if (IsPickList()) return typeof (string);
            if (IsReadingType()) return typeof (decimal);
            return typeof (string);
        }

        public bool IsPickList()
        {
            // PickListName alone does not make a pick list here; the field needs a "P"-prefixed
            // code or a definition.
            return DataType.StartsWith("P") || PickListDefinition != null;
        }

        public bool IsReadingType()
        {
            // Only the "2" variants count: "S1" falls through to string, while "S2" maps to
            // decimal.
            return DataType == "S2" ||
                   DataType == "D2" ||
                   DataType == "V2" ||
                   DataType == "A2";
        }
    }
}
