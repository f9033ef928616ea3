/*
 * Pairs a FieldDataRowStateGroup value with display text. Equality and hashing use only that
 * value, so a description can be compared with another description or with a bare group value, and
 * the text plays no part in either.
 */
namespace Ixrorio.DataViewer.Screens.Viewer
{
    using System;

    public class FieldDataRowStateGroupDescription :
        IEquatable<FieldDataRowStateGroup>,
        IEquatable<FieldDataRowStateGroupDescription>
    {
        public FieldDataRowStateGroupDescription(FieldDataRowStateGroup value, string description)
        {
            this.Value = value;
            this.Description = description;
        }

        public FieldDataRowStateGroup Value { get; }

        public string Description { get; }

        public bool Equals(FieldDataRowStateGroup other)
        {
            return this.Value == other;
        }

        public static bool operator ==(FieldDataRowStateGroupDescription left, FieldDataRowStateGroup right)
        {
            return left != null && left.Equals(right);
        }

        public static bool operator !=(FieldDataRowStateGroupDescription left, FieldDataRowStateGroup right)
        {
            // With a null description, both this operator and the matching == return false, so !=
            // is not the plain negation of == in that case.
            return left != null && !left.Equals(right);
        }

        public static bool operator ==(FieldDataRowStateGroup left, FieldDataRowStateGroupDescription right)
        {
            return right != null && right.Equals(left);
        }

        public static bool operator !=(FieldDataRowStateGroup left, FieldDataRowStateGroupDescription right)
        {
            return right != null && !right.Equals(left);
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            // Any object that is not a FieldDataRowStateGroupDescription becomes null through the
            // as cast and then compares unequal.
            return this.Equals(other as FieldDataRowStateGroupDescription);
        }

        public bool Equals(FieldDataRowStateGroupDescription other)
        {
            return this.Value == (other?.Value);
        }
    }
}
