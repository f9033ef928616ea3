/*
 * Key for a metadata parent, by name, compared as an ordinal, case-sensitive string. Its hash is
 * fixed at construction.
 */
using System;

namespace Ixrorio.Core.Primitives
{
	public class MetaParentKey :
		IEquatable<MetaParentKey>
	{
		private readonly int _cachedHashCode;

		public MetaParentKey(string parentName)
		{
			ParentName = parentName;
			// ParentName must be non-null; the hash is the string's hash XOR 438.
			_cachedHashCode = ParentName.GetHashCode() ^ 438;
		}

		public string ParentName { get; private set; }

		#region IEquatable Implementation

		public bool Equals(MetaParentKey other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Ordinal, case-sensitive, so "Site" and "site" are different keys.
			return Equals(other.ParentName, ParentName);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Exact type match, so an instance of a derived type never compares equal.
			if (obj.GetType() != typeof(MetaParentKey))
				return false;

			return Equals((MetaParentKey)obj);
		}

		public override int GetHashCode()
		{
			return _cachedHashCode;
		}

		public static bool operator ==(MetaParentKey left, MetaParentKey right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(MetaParentKey left, MetaParentKey right)
		{
			return !Equals(left, right);
		}

		#endregion

		public override string ToString()
		{
			// The bare parent name, which MetaPropertyKey.ToString uses before the dot.
			return ParentName;
		}
	}
}
