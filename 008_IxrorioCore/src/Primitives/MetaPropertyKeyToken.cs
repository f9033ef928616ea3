using System;
using Meldemex.Core.Extensions;

namespace Ixrorio.Core.Primitives
{
	/// <summary>
	/// Mutable, null-tolerant form of MetaPropertyKey made of two strings. It has value equality, a
	/// null-safe hash and an ordinal ordering by parent and then property.
	/// </summary>
	public class MetaPropertyKeyToken :
		IEquatable<MetaPropertyKeyToken>
	{
		public string ParentName { get; set; }
		public string PropertyName { get; set; }
		#region Equals

		public bool Equals(MetaPropertyKeyToken other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			return Equals(other.ParentName, ParentName) && Equals(other.PropertyName, PropertyName);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			if (obj.GetType() != typeof(MetaPropertyKeyToken))
				return false;

			return Equals((MetaPropertyKeyToken)obj);
		}

		public override int GetHashCode()
		{
			// unchecked makes the multiply wrap on overflow even when the project checks
			// arithmetic.
			unchecked
			{
				// A null part counts as 0, so an all-null token hashes to 0.
				return ((ParentName != null ? ParentName.GetHashCode() : 0) * 397) ^ (PropertyName != null ? PropertyName.GetHashCode() : 0);
			}
		}

		public static bool operator ==(MetaPropertyKeyToken left, MetaPropertyKeyToken right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(MetaPropertyKeyToken left, MetaPropertyKeyToken right)
		{
			return !Equals(left, right);
		}

		#endregion

		public override string ToString()
		{
			// string.Format renders null as empty, so an all-null token prints ".".
			return "{0}.{1}".FormatWith(ParentName, PropertyName);
		}

		/// <summary>
		/// Ordinal order puts "B" before "a"; a null name sorts before any string, and a null other
		/// sorts first.
		/// </summary>
		public int CompareTo(MetaPropertyKeyToken other)
		{
			// == is the value operator, so equal tokens return 0 here.
			if (this == other) return 0;
			if (other == null) return 1;
			int comparisonIndex = String.Compare(ParentName, other.ParentName, StringComparison.Ordinal);
			if (comparisonIndex != 0) return comparisonIndex;

			return String.Compare(PropertyName, other.PropertyName, StringComparison.Ordinal);
		}
	}
}
