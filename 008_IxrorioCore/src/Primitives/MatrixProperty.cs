/*
 * Three-part key made of parent, property and trait, compared by all three strings. The hash is
 * fixed at construction and the dotted string is built once on first use. This works because the
 * setters are private and nothing changes the parts afterwards.
 */
using System;

namespace Ixrorio.Core.Primitives
{
	public class MatrixProperty :
		IEquatable<MatrixProperty>
	{

		/// <summary>
		/// Filled lazily by ToString, then reused.
		/// </summary>
		private string _toString;
		public string Parent { get; private set; }
		public string Property { get; private set; }
		public string Trait { get; private set; }

		private readonly int _hashcode;
		public MatrixProperty(string parent, string property, string trait)
		{
			Parent = parent;
			Property = property;
			Trait = trait;
			// Every part must be non-null here, since GetHashCodeInternal calls GetHashCode on
			// each one.
			_hashcode = GetHashCodeInternal();
		}

		#region IEquatable Implementation

		public bool Equals(MatrixProperty other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Each part is compared ordinally and case-sensitively.
			return Equals(other.Parent, Parent) && Equals(other.Property, Property) && Equals(other.Trait, Trait);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			if (obj.GetType() != typeof(MatrixProperty))
				return false;

			return Equals((MatrixProperty)obj);
		}

		public override int GetHashCode()
		{
			return _hashcode;
		}

		private int GetHashCodeInternal()
		{
			// Multiplying by 397 before each XOR makes the order matter, so ("a","b","c") and
			// ("b","a","c") usually hash differently. Overflow wraps in the default unchecked
			// context.
			var hash = Parent.GetHashCode();
			hash = (hash * 397) ^ Property.GetHashCode();
			hash = (hash * 397) ^ Trait.GetHashCode();
			return hash;
		}

		public static bool operator ==(MatrixProperty left, MatrixProperty right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(MatrixProperty left, MatrixProperty right)
		{
			return !Equals(left, right);
		}

		#endregion

		public override string ToString()
		{
			// Parent "Site", Property "Pump", Trait "Flow" gives "Site.Pump.Flow".
			return _toString ?? (_toString = Parent + "." + Property + "." + Trait);
		}
	}
}
