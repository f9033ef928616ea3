/*
 * Holds expression text with its result type and an override flag. The constructor sets the type
 * to string and the flag to false; equality, hashing and ToString all go by Expression alone.
 */
using System;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Primitives
{
    public class EditableExpression 
    {
        public string Expression { get; set; }
        public Type DataType { get; set; }
        public bool IsOverriden { get; set; }

        public EditableExpression()
        {
            DataType = typeof(string);
            IsOverriden = false;
        }

        /// <summary>
        /// DataType and IsOverriden are ignored, so two expressions with the same text but
        /// different types compare equal.
        /// </summary>
        public bool Equals(EditableExpression other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return Equals(other.Expression, Expression);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof(EditableExpression)) return false;
            return Equals((EditableExpression)obj);
        }

        public override int GetHashCode()
        {
            // A null Expression hashes to 0, which agrees with Equals treating two null
            // expressions as equal.
            if (Expression == null) return 0;
            return Expression.GetHashCode();
        }

        public override string ToString()
        {
            return Expression;
        }
    }
}
